namespace EtherCAT_Viewer
{
    #region structs
    // This structure stores Command Data Record data needed to control devices attached to a can net.
    public struct EGM_Data_In               // Data Action
    {
        /// <summary>
        /// Offsets are in bytes into the input process image; each field reaches up to the next
        /// offset, e.g. CmdStatus spans bytes 4 to 7.
        /// </summary>
        public const byte ActiveModules = 0;    // MsgIdx = 0 - Højeste modul-adresse som er forbundet til masterenheden
        public const byte CmdStatus     = 4;    // Ændring i DeviceCommand - CmdIndex for aktuelt svarende modul
        public const byte CmdRdData     = 8;    // Kommandoværdi for aktuelt svarende modul
        public const byte Data1         = 12;   // Vægtdata 1. del
        public const byte Data2         = 16;   // Vægtdata 2. del
        public const byte Qualifier     = 20;   // Vægtdata qualifier
        public const byte DataType1     = 22;   // Vægtdata type 1. del
        public const byte DataType2     = 23;   // Vægtdata type 2. del
        /// <summary>
        /// BlockLength is the offset where the weight data starts, 12, so it covers only the header
        /// in front of the data.
        /// </summary>
        public const byte BlockLength   = Data1;
    }
    
    public struct EGM_Data_Out              // Data Action
    {
        /// <summary>
        /// Offsets are in bytes into the output image; Index starts at 2 and CmdWrData at 4, so
        /// Index is two bytes wide.
        /// </summary>
        public const byte ModuleNumber  = 0;    // DlcIdx = 0 - Vælger et specifikt vejecelle, vha adressen til det pågældende vejecellemodul
        public const byte Subindex      = 1;    // Subindex for aktiveret Action                - Index for transmitteret kommando   Signal Index for read vaerdi
        public const byte Index         = 2;    // Index for aktiveret Action                   - CmdIndex for transmiteret komando  Signal Index for joker vaerdi
        public const byte CmdWrData     = 4;    // Er værdien der skrives til den tilhørende Subindex
        public const byte Timeout       = 8;    // Timout for action
        public const byte RW            = 10;   // Read / Write ved Index, Subindex, CmdWrData, Timeout, RW og SendCmd kommandoene
        public const byte SendCmd       = 11;   // CMD_STRT =0xFF ved ALL modul

        /// <summary>
        /// Alias for SendCmd, so both names write the same byte 11.
        /// </summary>
        public const byte ModuleX_Cmd   = SendCmd;
    }    

    public struct DAD_Data_In
    {
        /// <summary>
        /// The DAD in-image has no module-count field, so every offset is 4 bytes lower than in
        /// EGM_Data_In.
        /// </summary>
        public const byte CmdStatus = 0;    // Ændring i DeviceCommand
        public const byte CmdRdData = 4;    // Kommandoværdi
        public const byte Data1 = 8;
        public const byte Data2 = 12;
        public const byte Qualifier = 16;
        public const byte IoStatus = 18;
        public const byte DataType1 = 19;   // Data1 datatype
        public const byte DataType2 = 20;   // Data2 datatype
    }

    public struct DAD_Data_Out
    {
        /// <summary>
        /// In the DAD out-image the write value comes first at byte 0, which is the reverse of the
        /// EGM layout.
        /// </summary>
        public const byte CmdWrData = 0;    // CommandValue/ModuleNumber
        public const byte Index     = 4;    // Index i OD
        public const byte Subindex  = 6;    // Subindex i OD
        public const byte RW        = 7;    // Read/Write
        public const byte SendCmd   = 8;    // CMD_STRT=0xFF hos motor kontroller
        public const byte ShortCmd = 9;               
        public const byte Select1   = 10;
        public const byte Select2   = 11;
    }
    #endregion
};
