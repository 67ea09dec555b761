/*
 * Builds the sink-adapter firmware image. isBypassmode picks one of two hex templates; the image's
 * VID and PID are patched, its CRC is recalculated, and it is saved under a name that matches the
 * mode. The same flag decides which voltage and current lists are offered, so UpdateVoltageList
 * and then UpdateCurrentList should run after it changes.
 */
using VIDWriter.Models.Configs;

namespace VIDWriter.Models
{
    public class SinkAdapterFW : BB_VRFW
    {
        /// <summary>
        /// This flag picks both the hex template and the option lists, but nothing here refreshes
        /// the lists when it is set.
        /// </summary>
        public bool isBypassmode;
        public SinkAdapterFW()
        {
            // Starts with the normal-mode lists, which match isBypassmode's default of false.
            CurrentList = VROutputList.Current_5A();
            VoltageList = VROutputList.Voltage_Normal();
        }

        public override void GenROMFW()
        {
            G011FW fw;
            if(this.isBypassmode)
            {
                fw = new G011FW(@"Resource\PRIVEVIO-251-SinkAdapter_Bypass.hex");
            }
            else
            {
                fw = new G011FW(@"Resource\PRIVEVIO-251-SinkAdapter.hex");
            }

            fw.WriteVID(this.VID);
            fw.WritePID(this.PID);
            // Called after both ID writes, so any checksum it computes includes them.
            fw.CalcCRC();
            if (this.isBypassmode)
            {
                fw.Save("FW_SinkAdapter_Bypass");
            }
            else
            {
                fw.Save("FW_SinkAdapter");
            }
        }

        public override bool IsChangedFW()
        {
            bool bRet = false;
            // Compares against the defaults set in SolutionFW, so an untouched object reports no
            // change.
            if(this.VID != 0xFFFF || this.PID != 0)
            {
                bRet = true;
            }
            return bRet;
        }

        public void UpdateVoltageList()
        {
            if(this.isBypassmode)
            {
                this.VoltageList = VROutputList.Voltage_Bypass();
            }
            else
            {
                this.VoltageList = VROutputList.Voltage_Normal();
            }
        }

        /// <summary>
        /// Example: in bypass mode, a value of 20000 gives the 5A list and any other value gives
        /// the 3A list. In normal mode, 18000 or 20000 gives the 4A list and anything else gives
        /// the 5A list.
        /// </summary>
        public void UpdateCurrentList(ComboList _volatgeitem)
        {
            if (this.isBypassmode)
            {
                if(_volatgeitem.Value == 20000)
                {
                    this.CurrentList = VROutputList.Current_5A();
                }
                else
                {
                    this.CurrentList = VROutputList.Current_3A();
                }
            }
            else
            {
                if (_volatgeitem.Value == 20000)
                {
                    this.CurrentList = VROutputList.Current_4A();
                }
                else if(_volatgeitem.Value == 18000)
                {
                    this.CurrentList = VROutputList.Current_4A();
                }
                else
                {
                    this.CurrentList = VROutputList.Current_5A();
                }
            }
        }
    }
}
