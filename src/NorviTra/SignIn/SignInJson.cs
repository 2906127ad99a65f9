/*
 * Plain property bags for two reply shapes, one for registration and one for log-in; each carries
 * Success, ResultCode and Reason as text plus a data object, which holds only a code after
 * registration and a full user profile after log-in.
 */
using Newtonsoft.Json;

namespace NorviTra.SignIn
{
    public class SignInJson
    {
        public class RegistrationReturn
        {
            /// <summary>
            /// Kept as a string rather than a bool, so callers compare its text.
            /// </summary>
            public string Success { get; set; }

            public string ResultCode { get; set; }

            public string Reason { get; set; }

            public Data data { get; set; }
        }

        public class Data
        {
            public string code { get; set; }
        }

        public class LogInReturn
        {
            public string Success { get; set; }

            public string ResultCode { get; set; }

            public string Reason { get; set; }

            public UserData data { get; set; }
        }

        public class UserData
        {
            public string code { get; set; }
            public string userid { get; set; }
            public string head_pic { get; set; }
            /// <summary>
            /// Numeric profile fields are int, while identifiers such as userid and outuserid stay
            /// strings.
            /// </summary>
            public int id { get; set; }
            public string username { get; set; }
            public int usertype { get; set; }
            public string address { get; set; }
            public int score { get; set; }
            public int registertime { get; set; }
            public int thirdtype { get; set; }
            public string email { get; set; }
            public int province { get; set; }
            public string outuserid { get; set; }
            public string phone { get; set; }
            public string token { get; set; }
            public int birthday { get; set; }
            public string nickname { get; set; }
            public int sex { get; set; }
            public string autograph { get; set; }
            public int trade { get; set; }
            public string custom_trade { get; set; }
        }
    }
}
