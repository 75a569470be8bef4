/*
 * Carries a player's name, remark, URL and API secret as the shared input for both creating and
 * updating a player.
 */
using System;

namespace Zalvotia.Ics.LocalMonitor.Cameras.Dtos
{
    [Serializable]
    public class CreateUpdateLocalMonitorPlayerDto
    {
        public string Name { get; set; }
        /// <summary>
        /// 备注
        /// </summary>
        /// <value></value>
        public string Remark { get; set; }
     
        public string Url { get; set; }
        public string ApiSecret { get; set; }
    }
}
