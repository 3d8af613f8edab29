/*
 * Declares every AutoMapper map of the module: entity to DTO for reads, and create or update DTO
 * to entity for writes. Node and record DTOs get component fields by calling
 * ComponentInfoController.Find with the component id while mapping. Each mapped item therefore
 * makes its own lookups, and a null result leaves the field null.
 */
using AutoMapper;
using Zalvotia.Ics.ComponentManagement;
using Zalvotia.Ics.ComponentTrack.Areas.Dtos;
using Zalvotia.Ics.ComponentTrack.Clients.Dtos;
using Zalvotia.Ics.ComponentTrack.Nodes.Dtos;
using Zalvotia.Ics.ComponentTrack.Records.Dtos;

namespace Zalvotia.Ics.ComponentTrack;

public class ComponentTrackApplicationAutoMapperProfile : Profile
{
    public ComponentTrackApplicationAutoMapperProfile()
    {
        CreateMap<ComponentTrackAreaGroup, ComponentTrackAreaGroupDto>();
        CreateMap<CreateUpdateComponentTrackAreaGroupDto, ComponentTrackAreaGroup>();
        // GroupName is filled by flattening Group.Name, so Group must be loaded first.
        CreateMap<ComponentTrackArea, ComponentTrackAreaDto>();
        // The update DTOs have no Id or GroupId, so mapping one onto a stored entity leaves its
        // key and its group unchanged.
        CreateMap<UpdateComponentTrackAreaDto, ComponentTrackArea>();
        CreateMap<CreateComponentTrackAreaDto, ComponentTrackArea>();
        CreateMap<ComponentTrackClient, ComponentTrackClientDto>();
        CreateMap<UpdateComponentTrackClientDto, ComponentTrackClient>();
        CreateMap<CreateComponentTrackClientDto, ComponentTrackClient>();
        // Name and code come from the component-management module.
        CreateMap<ComponentTrackNode, ComponentTrackNodeDto>()
            .ForMember(node => node.ComponentName, options => options.MapFrom((node, _) => ComponentInfoController.Find(node.ComponentId)?.Name))
            .ForMember(node => node.ComponentCode, options => options.MapFrom((node, _) => ComponentInfoController.Find(node.ComponentId)?.Code));
        CreateMap<UpdateComponentTrackNodeDto, ComponentTrackNode>();
        CreateMap<CreateComponentTrackNodeDto, ComponentTrackNode>();
        // Only the component name is looked up for records; the other fields map by matching
        // names.
        CreateMap<ComponentTrackRecord, ComponentTrackRecordDto>()
            .ForMember(record => record.ComponentName, options => options.MapFrom((record, _) => ComponentInfoController.Find(record.ComponentId)?.Name));
    }
}
