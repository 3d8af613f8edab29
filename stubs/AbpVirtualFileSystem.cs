// Stand-in for ABP's virtual file system (not served): the embedded files of the registered
// assemblies, which AbpAspNetCoreMvcUiThemeSharedModule serves as static files.
using System.Collections.Generic;
using Microsoft.Extensions.FileProviders;

namespace Volo.Abp.VirtualFileSystem;

public class AbpVirtualFileSystemOptions
{
    public VirtualFileSetList FileSets { get; } = new();
}

public class VirtualFileSetList : List<IFileProvider>
{
    public void AddEmbedded<T>()
    {
        Add(new EmbeddedFileProvider(typeof(T).Assembly));
    }
}
