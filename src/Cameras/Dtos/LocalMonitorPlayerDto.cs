/*
 * Returns a player to callers with its name, remark, URL and API secret, plus the id and audit
 * fields inherited from the base DTO.
 */
using System;
using Volo.Abp.Application.Dtos;

namespace Zalvotia.Ics.LocalMonitor.Cameras.Dtos
{
    [Serializable]
    public class LocalMonitorPlayerDto: FullAuditedEntityDto<Guid>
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
