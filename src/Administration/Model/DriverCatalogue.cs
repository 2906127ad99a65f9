/*
 * Shapes that Newtonsoft.Json fills from drivers.json: a program version and update URL checked at
 * start, plus one DriverInfo per printer model, with its version, description and two download
 * URLs.
 */
using System.Collections.Generic;

namespace Administration.Model
{
    /// <summary>
    /// 驱动目录：服务器上的 drivers.json，程序版本、更新地址及各型号驱动。
    /// </summary>
    public class DriverCatalogue
    {
        public string Version { get; set; }
        public string UpdateUrl { get; set; }
        public List<DriverInfo> Drivers { get; set; }
    }

    public class DriverInfo
    {
        public string Model { get; set; }
        public string Version { get; set; }
        public string Description { get; set; }
        public string Url { get; set; }
        public string SilentUrl { get; set; }
    }
}
