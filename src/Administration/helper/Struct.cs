using System;

namespace Administration.helper
{
    /// <summary>
    /// Holds a feedback request layout as a value type, all string fields except an array of Array
    /// for images, next to a shared static app key string.
    /// </summary>
    internal class Struct
    {
        public struct SubmitFeedback
        {
            public string signature;
            public string timestamp;
            public string requestType;
            public string fun;
            public string appId;
            public string feedbackTime;
            public string userId;
            public string contacts;
            public string contactsPhone;
            public string productType;
            public string feedbackType;
            public string feedbackContent;
            public string sn;
            public Array[] feedbackImg;
            public string softVersion;
            public string mobileInfo;
            public string systemVersion;
        }
        /// <summary>
        /// Public, static and not readonly, so any caller can replace it at run time.
        /// </summary>
        public static string appKey = "YOUR_APP_KEY";
    }
}
