/*
 * Holds the resource path of the user manual PDF.
 */
namespace VIDWriter.Models.Configs
{
    public static class MainConfig
    {
        public static string StManual_Location { get; } = "/Resources/Documentation/VIDWriter_User_Manual.pdf";
    }
}
