/*
 * Declares plain data classes that have only public get/set properties and no behavior. A
 * printerModel carries a list of HistoricalVersion entries, and a RegistrationReturn wraps a Data
 * object that holds one code string.
 */
using System.Collections.Generic;

namespace Administration.helper
{
    public class Json
    {
        public class HistoricalVersion
        {
            public int id { get; set; }
            public string name { get; set; }
            public string state { get; set; }
        }

        public class printerModel
        {
            public int id { get; set; }
            public string name { get; set; }
            public string img_url { get; set; }
            public string state { get; set; }
            /// <summary>
            /// Nothing here creates this list, so it stays null until something assigns it.
            /// </summary>
            public List<HistoricalVersion> data { get; set; }
        }

        //客户端注册返回
        public class RegistrationReturn
        {
            public string Success { get; set; }
            public string ResultCode { get; set; }
            public string Reason { get; set; }
            public Data data { get; set; }


        }
        public class Data
        {
            public string code { get; set; }

        }


    }
}
