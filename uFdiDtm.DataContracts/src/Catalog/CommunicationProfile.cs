using System.Xml.Serialization;

namespace uFdiDtm.DataContracts.Catalog
{
    /// <summary>
    /// Can be used to specify the communication profiles
    /// </summary>
    public struct CommunicationProfile
    {
        /// <summary>        
        /// Communication Profile of FOUNDATION Fieldbus H1
        /// </summary>
        public const string foundationH1 = "foundation_h1";
        /// <summary>        
        /// Communication Profile of FOUNDATION Fieldbus HSE
        /// </summary>
        public const string foundationHse = "foundation_hse";
        /// <summary>        
        /// Communication Profile of ISA100 Wireless
        /// </summary>
        public const string Isa100Wireless = "ISA100_Wireless";
        /// <summary>        
        /// Communication Profile of HART FSK
        /// </summary>
        public const string hartFsk = "hart_fsk";
        /// <summary>
        /// Communication Profile of HART PSK
        /// </summary>
        public const string hartPsk = "hart_psk";
        /// <summary>
        /// Communication Profile of HART Wireless
        /// </summary>
        public const string hartWirelesshart = "hart_wirelesshart";
        /// <summary>        
        /// Communication Profile of HART IP
        /// </summary>
        public const string hartIP = "hart_ip";
        /// <summary>        
        /// Communication Profile of HART RS485
        /// </summary>
        public const string hartRs485 = "hart_rs485";
        /// <summary>        
        /// Communication Profile of HART IR
        /// </summary>
        public const string hartIR = "hart_ir";
        /// <summary>        
        /// Communication Profile of PROFIBUS DP
        /// </summary>
        public const string profibusDp = "profibus_dp";
        /// <summary>
        /// Communication Profile of PROFIBUS PA
        /// </summary>
        public const string profibusPa = "profibus_pa";
        /// <summary>
        /// Communication Profile of PROFINET IO
        /// </summary>
        public const string profinetIo = "profinet_io";
        /// <summary>        
        /// Communication Profile of MODBUS RTU
        /// </summary>
        public const string modbusRtu = "modbus_rtu";
    }

}
