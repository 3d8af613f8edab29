using AutoMapper;
using Zalvotia.Ics.ComponentTrack.Areas.Dtos;

namespace Zalvotia.Ics.ComponentTrack;

public class ComponentTrackApplicationAutoMapperProfile : Profile
{
    public ComponentTrackApplicationAutoMapperProfile()
    {
        CreateMap<ComponentTrackAreaGroup, ComponentTrackAreaGroupDto>();
        CreateMap<CreateUpdateComponentTrackAreaGroupDto, ComponentTrackAreaGroup>();
        CreateMap<ComponentTrackArea, ComponentTrackAreaDto>();
        CreateMap<UpdateComponentTrackAreaDto, ComponentTrackArea>();
        CreateMap<CreateComponentTrackAreaDto, ComponentTrackArea>();
    }
}
