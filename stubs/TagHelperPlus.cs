// Stand-in for EasyAbp.Abp.TagHelperPlus (not served): its module and the EasySelector attribute,
// which the dynamic form (AbpDynamicFormTagHelper) renders as a select filled from the list URL.
using System;
using Volo.Abp.Modularity;

namespace EasyAbp.Abp.TagHelperPlus
{
    public class AbpTagHelperPlusModule : AbpModule
    {
    }
}

namespace EasyAbp.Abp.TagHelperPlus.EasySelector
{
    [AttributeUsage(AttributeTargets.Property)]
    public class EasySelectorAttribute(
        string getListedDataSourceUrl,
        string getSingleDataSourceUrl,
        string keyPropertyName,
        string textPropertyName,
        string alternativeTextPropertyName) : Attribute
    {
        public string GetListedDataSourceUrl { get; } = getListedDataSourceUrl;

        public string GetSingleDataSourceUrl { get; } = getSingleDataSourceUrl;

        public string KeyPropertyName { get; } = keyPropertyName;

        public string TextPropertyName { get; } = textPropertyName;

        public string AlternativeTextPropertyName { get; } = alternativeTextPropertyName;
    }
}
