namespace ZapDreamBoxLibrary
{
    /// <summary>
    /// How to reach the receiver's web interface: {Scheme}://{IPAddress}:{Port} with basic
    /// authentication.
    /// </summary>
    public class DreamBoxSettings
    {
        public string Login { get; set; }
        public string Password { get; set; }
        public string IPAddress { get; set; }
        public string Port { get; set; }
        public string Scheme { get; set; }
    }

    /// <summary>
    /// Values sent as newstate to /web/powerstate; the Power menu items carry them as tags.
    /// </summary>
    public enum EnumPowerState
    {
        Standby = 0,
        DeepStandby = 1,
        Reboot = 2,
        RestartEnigma = 3
    }
}
