/*
 * Single-method contract: GenerateRom takes no arguments and returns nothing.
 */
namespace VIDWriter.Models
{
    interface IFWRom
    {
        void GenerateRom();
    }
}
