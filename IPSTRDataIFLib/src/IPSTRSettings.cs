namespace IPSTRDataIFLib
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// The coclass interface: what the program holds of IPSTRSettingsClass, the settings calls
    /// together with the receiver's events.
    /// </summary>
    [ComImport, Guid("E7660C13-ECB3-4EB0-82A1-9A5093C844EE"), CoClass(typeof(IPSTRSettingsClass))]
    public interface IPSTRSettings : IIPSTRSettings, _IIPSTRSettingsEvents_Event
    {
    }
}
