/*
 * Declares G015ParameterPos, the GenerateROM subclass that G015FW derives from, with an empty
 * constructor.
 */
namespace VIDWriter.Models.Configs
{
    public partial class G015ParameterPos : GenerateROM
    {
        public G015ParameterPos()
        {
        }
    }
}
