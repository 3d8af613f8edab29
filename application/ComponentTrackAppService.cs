/*
 * Gives each entity service one flow. Reads go through the overridable Query, writes map a DTO
 * onto an entity and save through the shared DbContext, and every result is mapped back to a DTO.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using AutoMapper;
using Microsoft.EntityFrameworkCore;

namespace Zalvotia.Ics.ComponentTrack;

/// <summary>
/// Get, create and update of one entity type, mapped by ComponentTrackApplicationAutoMapperProfile;
/// GetAsync of an unknown id throws.
/// </summary>
public abstract class ComponentTrackAppService<TEntity, TDto, TCreate, TUpdate>(ComponentTrackDbContext dbContext, IMapper mapper)
    where TEntity : ComponentTrackEntity
{
    /// <summary>
    /// Subclasses add joins here. GetAsync, UpdateAsync and the list methods all read through it.
    /// </summary>
    protected virtual IQueryable<TEntity> Query => dbContext.Set<TEntity>();

    public virtual async Task<TDto> GetAsync(Guid id)
    {
        // SingleAsync throws when no entity has the id.
        return mapper.Map<TDto>(await Query.SingleAsync(entity => entity.Id == id));
    }

    public virtual async Task<TDto> CreateAsync(TCreate input)
    {
        var entity = mapper.Map<TEntity>(input);
        dbContext.Add(entity);
        await dbContext.SaveChangesAsync();
        // EF Core fills the Guid key when the entity is added. Reading the row back through Query
        // loads joined data, such as the group, for the DTO.
        return await GetAsync(entity.Id);
    }

    public virtual async Task<TDto> UpdateAsync(Guid id, TUpdate input)
    {
        // AutoMapper writes the input onto the tracked entity in place, so SaveChanges stores only
        // what changed. An unknown id throws before anything is mapped.
        var entity = mapper.Map(input, await Query.SingleAsync(stored => stored.Id == id));
        await dbContext.SaveChangesAsync();
        return mapper.Map<TDto>(entity);
    }

    protected async Task<List<TDto>> GetListAsync(IQueryable<TEntity> query)
    {
        return mapper.Map<List<TDto>>(await query.ToListAsync());
    }
}
