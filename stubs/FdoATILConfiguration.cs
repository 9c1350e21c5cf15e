// Stand-in for the native provider's configuration class, which can't be had here.
internal struct FdoATILConfiguration
{
}
