// Stand-in for the Volo.Abp.Ddd.Application.Contracts package, which the NuGet registry here does
// not serve: the module, the DTO base types and the CRUD service contract that this project uses.
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Volo.Abp.Application.Dtos;
using Volo.Abp.Modularity;

namespace Volo.Abp.Application
{
    public class AbpDddApplicationContractsModule : AbpModule
    {
    }
}

namespace Volo.Abp.Application.Dtos
{
    /// <summary>
    /// An entity's id with its creation, modification and deletion audit fields.
    /// </summary>
    [Serializable]
    public class FullAuditedEntityDto<TKey>
    {
        public TKey Id { get; set; }
        public DateTime CreationTime { get; set; }
        public Guid? CreatorId { get; set; }
        public DateTime? LastModificationTime { get; set; }
        public Guid? LastModifierId { get; set; }
        public bool IsDeleted { get; set; }
        public Guid? DeleterId { get; set; }
        public DateTime? DeletionTime { get; set; }
    }

    [Serializable]
    public class PagedAndSortedResultRequestDto
    {
        public int SkipCount { get; set; }
        public int MaxResultCount { get; set; }
        public string Sorting { get; set; }
    }

    [Serializable]
    public class ListResultDto<T>
    {
        public IReadOnlyList<T> Items { get; set; }
    }

    [Serializable]
    public class PagedResultDto<T> : ListResultDto<T>
    {
        public long TotalCount { get; set; }
    }
}

namespace Volo.Abp.Application.Services
{
    /// <summary>
    /// The CRUD contract: get one, get a page, create, update and delete.
    /// </summary>
    public interface ICrudAppService<TGetOutputDto, TGetListOutputDto, in TKey, in TGetListInput, in TCreateInput, in TUpdateInput>
    {
        Task<TGetOutputDto> GetAsync(TKey id);
        Task<PagedResultDto<TGetListOutputDto>> GetListAsync(TGetListInput input);
        Task<TGetOutputDto> CreateAsync(TCreateInput input);
        Task<TGetOutputDto> UpdateAsync(TKey id, TUpdateInput input);
        Task DeleteAsync(TKey id);
    }

    /// <summary>
    /// The CRUD contract with one DTO for get and list.
    /// </summary>
    public interface ICrudAppService<TEntityDto, in TKey, in TGetListInput, in TCreateInput, in TUpdateInput>
        : ICrudAppService<TEntityDto, TEntityDto, TKey, TGetListInput, TCreateInput, TUpdateInput>
    {
    }
}
