using System;
using System.Runtime.InteropServices;

namespace MVS2623_CAN_Utility
{
    class CANbus
    {
        public enum can_baud_t
        {
            /// <summary>
            /// Members are numbered in order from 0, so CAN_BAUD_125000 is 10. Inserting or
            /// reordering names changes the number passed to CAN_SetCANSpeed after a cast to Int32.
            /// </summary>
            CAN_BAUD_12500 = 0,
            CAN_BAUD_16000,
            CAN_BAUD_20000,
            CAN_BAUD_25000,
            CAN_BAUD_31250,
            CAN_BAUD_40000,
            CAN_BAUD_50000,
            CAN_BAUD_62500,
            CAN_BAUD_80000,
            CAN_BAUD_100000,
            CAN_BAUD_125000,
            CAN_BAUD_200000,
            CAN_BAUD_250000,
            CAN_BAUD_400000,
            CAN_BAUD_500000,
            CAN_BAUD_1000000
        };

        // can_filter_t structure
        public struct can_filter_t
        {
            /// <summary>
            /// C# structs are laid out sequentially by default, so field order and widths here must
            /// match the native structure. Reordering or retyping a field changes what the driver
            /// reads.
            /// </summary>
            public UInt16 num;             // filter group number, 0-13
            public UInt32 id;              // 11 bit or 29 bit ID
            public UInt32 mid;             // 11 bit or 29 bit Mask ID
            public UInt16 rtr;             // 1 = cares about RTR, 0 = doesn't care about RTR
            public UInt16 ide;             // 1 = cares about IDE, 0 = doesn't care about IDE
            public UInt16 act;             // 1 = activate the setting, 0 = disable the setting
        };

        // can_msg_t structure
        public struct can_msg_t
        {
            /// <summary>
            /// Same sequential layout rule applies. Field order and widths must match the native
            /// message structure.
            /// </summary>
            public UInt16 ide;             // 0 = use 11 bit ID, 1 = use 29 bit ID
            public UInt32 id;              // CAN ID, 29 or 11 bit depending on IDE
            public UInt16 dlc;             // CAN DLC, data length, 8 or less
            /// <summary>
            /// Marshaled inline as a fixed block of 8 bytes, not as a pointer.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]            
            public byte[] data;           // CAN data, uninitialized bytes are treated as zeros, all 8 bytes are used
            public UInt16 rtr;             // 0 = data frame, 1 = remote frame, ignore if rx_filt_en was not enabled for this case
        };

        /// <summary>
        /// No CallingConvention is given, so the platform default is used for every import below.
        /// </summary>
        [DllImport(@"MVS2623_CAN.dll")]
        public static extern void CAN_Get_DLL_Version(ref Int32 nMajorVersion, ref Int32 nMinorVersion);

        [DllImport(@"MVS2623_CAN.dll")]
        public static extern int CAN_Connect();

        [DllImport(@"MVS2623_CAN.dll")]
        public static extern void CAN_Disconnect();

        [DllImport(@"MVS2623_CAN.dll")]
        public static extern int CAN_ReadFWVersion(ref byte Ver);

        [DllImport(@"MVS2623_CAN.dll")]
        public static extern int CAN_SetCANSpeed(Int32 nCANSpeed);

        [DllImport(@"MVS2623_CAN.dll")]
        public static extern int CAN_SetCANFilter(ref can_filter_t Filter);

        [DllImport(@"MVS2623_CAN.dll")]
        public static extern int CAN_SetCANSendMessage(ref can_msg_t MSG);

        [DllImport(@"MVS2623_CAN.dll")]
        public static extern int CAN_SetCANStopTransmit();

        [DllImport(@"MVS2623_CAN.dll")]
        public static extern int CAN_Receive(ref can_msg_t MSG);

        /// <summary>
        /// The timeout is passed as a 64-bit unsigned value.
        /// </summary>
        [DllImport(@"MVS2623_CAN.dll")]
        public static extern int CAN_Receive_Wait(ref can_msg_t MSG,UInt64 Milliseconds);

        [DllImport(@"MVS2623_CAN.dll")]
        public static extern int CAN_Receive_Block(ref can_msg_t MSG);

        [DllImport(@"MVS2623_CAN.dll")]
        public static extern int CAN_SetCANClearReceiveFIFO();

        [DllImport(@"MVS2623_CAN.dll")]
        public static extern int CAN_GetCANErrorCode(ref byte ErrorCode);
    };


    

}
