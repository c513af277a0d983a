/*
 * Wraps one Busylight SDK instance behind methods that take and return plain integers. WlBlInit
 * must run first, because every other method uses the busylight field, and that field stays null
 * until WlBlInit sets it. WlLightOn turns an integer into a colour through eBLColor, and
 * WlLightOff switches the light off. Every method returns 0 except WlIsBlConnect, which returns
 * the number of attached devices.
 */
namespace CWrapLowerBLSdk
{
    /// <summary>
    /// C++调用C#提供的接口封装
    /// </summary>
    public class CLowerBLSdk
    {
        /// <summary>
        /// BL类
        /// </summary>
        internal Busylight.SDK busylight = null;

        /// <summary>
        /// 构造
        /// </summary>
        public CLowerBLSdk()
        {
        }

        /// <summary>
        /// 初始化BL
        /// </summary>
        /// <returns></returns>
        public int WlBlInit()
        {
            System.Diagnostics.Trace.WriteLine("In WlBlInit");
            // Each call builds a new SDK object and overwrites the field, so the earlier instance
            // is not terminated here.
            busylight = new Busylight.SDK();
            System.Diagnostics.Trace.WriteLine("Out WlBlInit");
            return 0;
        }
        /// <summary>
        /// 取消初始化BL
        /// </summary>
        /// <returns></returns>
        public int WlBlUnInit()
        {
            System.Diagnostics.Trace.WriteLine("In WlBlUnInit");
            // Terminate is called on the instance made by WlBlInit, but the field keeps pointing
            // at it afterwards.
            busylight.Terminate();
            System.Diagnostics.Trace.WriteLine("Out WlBlUnInit");

            return 0;
        }
        /// <summary>
        /// 判断BL是否连接
        /// </summary>
        /// <returns>0:表示设备未连接</returns>
        public int WlIsBlConnect()
        {
            System.Diagnostics.Trace.WriteLine("In WlIsBlConnect");
            Busylight.BusylightDevice[] busylightDevices = busylight.GetAttachedBusylightDeviceList();
            System.Diagnostics.Trace.WriteLine("Out WlIsBlConnect");
            // The count of attached devices is the result, so 0 means none and two connected
            // lights give 2.
            return busylightDevices.Length;
        }
        /// <summary>
        /// 灯光开
        /// </summary>
        /// <param name="color">颜色类型</param>
        /// <returns></returns>
        public int WlLightOn(int color)
        {
            System.Diagnostics.Trace.WriteLine("In WlLightOn");
            // The cast follows eBLColor's declaration order: 0 is blue, 1 green, 2 red and 3
            // yellow, so passing 2 lights the device red.
            switch ((eBLColor)color)
            {
                case eBLColor.iBlue:
                    busylight.Light(Busylight.BusylightColor.Blue);
                    break;
                case eBLColor.iGreen:
                    busylight.Light(Busylight.BusylightColor.Green);
                    break;
                case eBLColor.iRed:
                    busylight.Light(Busylight.BusylightColor.Red);
                    break;
                case eBLColor.iYellow:
                    busylight.Light(Busylight.BusylightColor.Yellow);
                    break;
                // Values outside 0 to 3 leave the light unchanged and still return 0, so the
                // caller cannot tell an ignored colour from a shown one.
                default:
                    break;
            }
            System.Diagnostics.Trace.WriteLine("Out WlLightOn");
            return 0;
        }
        /// <summary>
        /// 灯光关
        /// </summary>
        /// <returns></returns>
        public int WlLightOff()
        {
            System.Diagnostics.Trace.WriteLine("In WlLightOff");
            // Turning the light off uses the same Light call as WlLightOn, with the Off colour.
            busylight.Light(Busylight.BusylightColor.Off);
            System.Diagnostics.Trace.WriteLine("Out WlLightOff");
            return 0;
        }
    }

    /// <summary>
    /// BL颜色枚举
    /// </summary>
    internal enum eBLColor
    {
        /// <summary>
        /// 蓝色
        /// </summary>
        iBlue,
        /// <summary>
        /// 绿色
        /// </summary>
        iGreen,
        /// <summary>
        /// 红色
        /// </summary>
        iRed,
        /// <summary>
        /// 黄色
        /// </summary>
        iYellow
    }
}
