/*
 * Carries the editable fields of a camera as the input for both creating and updating it, and
 * links the camera to a player through PlayerId.
 */
using System;

namespace Zalvotia.Ics.LocalMonitor.Cameras.Dtos
{
    [Serializable]
    public class CreateUpdateLocalMonitorCameraDto
    {
        public string Name { get; set; }
        public string Code { get; set; }
        public Guid PlayerId { get; set; }
        public string Ip { get; set; }
        /// <summary>
        /// Port starts at 554, so a request that omits it still carries that value.
        /// </summary>
        public int Port { get; set; } = 554;
        public string Account { get; set; }
        public string Password { get; set; }
        public int Channel { get; set; }
        /// <summary>
        /// 备注
        /// </summary>
        /// <value></value>
        public string Remark { get; set; }

    }
}
