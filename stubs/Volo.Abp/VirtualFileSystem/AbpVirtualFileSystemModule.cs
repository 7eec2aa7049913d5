// Stand-in for ABP's virtual file system module, which no registry here serves.
using System.Reflection;
using Volo.Abp.Modularity;

namespace Volo.Abp.VirtualFileSystem;

public class AbpVirtualFileSystemModule : AbpModule
{
}

public class AbpVirtualFileSystemOptions
{
    public VirtualFileSetList FileSets { get; } = new();
}

public class VirtualFileSetList : List<Assembly>
{
    public void AddEmbedded<T>() => Add(typeof(T).Assembly);
}
