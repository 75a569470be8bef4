/*
 * Declares the player service contract: create, read, update, delete and paged listing over player
 * DTOs through two CRUD interface forms. It adds GetAllListAsync, whose signature returns a plain
 * list result rather than a paged one.
 */
using System;
using System.Threading.Tasks;
using Zalvotia.Ics.LocalMonitor.Cameras.Dtos;
using Volo.Abp.Application.Dtos;
using Volo.Abp.Application.Services;

namespace Zalvotia.Ics.LocalMonitor.Cameras
{
    public interface ILocalMonitorPlayerAppService : 
        ICrudAppService<LocalMonitorPlayerDto, Guid, PagedAndSortedResultRequestDto,CreateUpdateLocalMonitorPlayerDto,CreateUpdateLocalMonitorPlayerDto>,
        ICrudAppService<LocalMonitorPlayerDto, LocalMonitorPlayerDto, Guid, PagedAndSortedResultRequestDto,CreateUpdateLocalMonitorPlayerDto,CreateUpdateLocalMonitorPlayerDto>
        {
        Task<ListResultDto<LocalMonitorPlayerDto>> GetAllListAsync();
    }
}
