using System;
using Volo.Abp.Application.Dtos;

namespace Zalvotia.Ics.LocalMonitor.Cameras.Dtos
{
    /// <summary>
    /// Read model for a camera, carrying full audit fields such as creation, modification and
    /// deletion data.
    /// </summary>
    [Serializable]
    public class LocalMonitorCameraDto: FullAuditedEntityDto<Guid>
    {

        public string Name { get; set; }

        public string Code { get; set; }

        /// <summary>
        /// PlayerId is the stored link; PlayerName is a display value filled in alongside it.
        /// </summary>
        public Guid PlayerId { get; set; }

        public string PlayerName { get; set; }
        /// <summary>
        /// 设备IP地址
        /// </summary>
        public string Ip { get; set; }

        /// <summary>
        /// RTSP端口 默认554
        /// </summary>
        public int Port { get; set; }

        /// <summary>
        /// 账号
        /// </summary>
        /// <returns></returns>
        public string Account { get; set; }
        /// <summary>
        /// 密码
        /// </summary>
        public string Password { get; set; }

        /// <summary>
        /// 通道编号
        /// </summary>
        public int Channel { get; set; }
        /// <summary>
        /// RtspUrl
        /// </summary>
        public string RtspUrl { get; set; }

        /// <summary>
        /// 备注
        /// </summary>
        /// <value></value>
        public string Remark { get; set; }

    }
}
