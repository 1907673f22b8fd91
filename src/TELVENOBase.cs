namespace TelveNo.F60
{
    /// <summary>
    /// LPT1 Port Base 
    /// </summary>
    public class TELVENOBaseLpt : TELVENOCommunication
    {
        /// <summary>
        /// 函数名： TELVENOBaseLpt
        /// 函数功能描述：初始化构造函数
        /// </summary>
        public TELVENOBaseLpt()
        {
        }
    }
    /// <summary>
    /// Infrarde Port Base 
    /// </summary>
    public class TELVENOBaseInfrared : TELVENOCommunication
    {
        /// <summary>
        /// 函数名： TELVENOBaseInfrared
        /// 函数功能描述：初始化构造函数
        /// </summary>
        public TELVENOBaseInfrared()
        {
        }
    }
    /// <summary>
    /// Bluetooth  Port Base 
    /// </summary>
    public class TELVENOBaseBluetooth : TELVENOCommunication
    {
        /// <summary>
        /// 函数名： TELVENOBaseBluetooth
        /// 函数功能描述：初始化构造函数
        /// </summary>
        public TELVENOBaseBluetooth()
        {
        }
    }

    /// <summary>
    /// WiFi  Port Base 
    /// </summary>
    public class TELVENOBaseWiFi : TELVENOCommunication
    {
        /// <summary>
        /// 函数名： TELVENOBaseWiFi
        /// 函数功能描述：初始化构造函数
        /// </summary>
        public TELVENOBaseWiFi()
        {
        }
    }

    /// <summary>
    /// Serial (COM) Port Base
    /// </summary>
    public class TELVENOBaseCom : TELVENOCommunication
    {
        public TELVENOBaseCom()
        {
        }
        public TELVENOBaseCom(System.ComponentModel.IContainer container) : base(container)
        {
        }
        public TELVENOBaseCom(string portName) : base(portName)
        {
        }
        public TELVENOBaseCom(string portName, int baudRate) : base(portName, baudRate)
        {
        }
    }

    /// <summary>
    /// ZigBee Port Base
    /// </summary>
    public class TELVENOZigBee : TELVENOCommunication
    {
        public TELVENOZigBee()
        {
        }
        public TELVENOZigBee(System.ComponentModel.IContainer container) : base(container)
        {
        }
        public TELVENOZigBee(string portName) : base(portName)
        {
        }
        public TELVENOZigBee(string portName, int baudRate) : base(portName, baudRate)
        {
        }
    }
}
