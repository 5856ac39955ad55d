// 替身：代替 IC 卡读写器的设备 DLL（无设备）。总是答作读写器已连接、卡已放上，卡号取自 appSetting "CardNo"。
using System;
using System.Configuration;
using System.Text;

namespace DBUtility
{
    /// <summary>
    /// 读卡器函数：返回 0 表示成功，rf_init 返回读写器句柄
    /// </summary>
    public class mwxrf32dll
    {
        /// <summary>
        /// 连接读写器，返回句柄
        /// </summary>
        public static int rf_init(int nPort, int nBaud)
        {
            return 1;
        }

        /// <summary>
        /// 寻卡：卡总在
        /// </summary>
        public static short rf_request(int icdev, int nMode, byte[] bCardType)
        {
            return 0;
        }

        /// <summary>
        /// 密码认证：总通过
        /// </summary>
        public static short rf_authentication_key(int icdev, int nMode, int nSector, byte[] bKey)
        {
            return 0;
        }

        /// <summary>
        /// 读块数据：写入卡号（ASCII，其后以 \0 结尾）
        /// </summary>
        public static short rf_read(int icdev, int nBlock, byte[] bData)
        {
            byte[] bCardNo = Encoding.ASCII.GetBytes(ConfigurationManager.AppSettings["CardNo"] ?? "");
            Array.Clear(bData, 0, bData.Length);
            Array.Copy(bCardNo, bData, Math.Min(bCardNo.Length, bData.Length - 1));
            return 0;
        }

        /// <summary>
        /// 断开读写器
        /// </summary>
        public static short rf_exit(int icdev)
        {
            return 0;
        }
    }
}
