namespace OBMEVAN.info.xml
{
    /// <summary>
    /// XPaths into the settings files.
    /// </summary>
    public class XmlString
    {
        /// <summary>
        /// The root of settings\Type.xml; its children are the device types, in DeviceType order.
        /// </summary>
        public const string SO_group = "/group";
    }
}
