/*
 * Grays out or re-enables the Close command in a WinForms form's system menu through user32 calls,
 * and records the last requested state in a static flag read by IsEnable. Disable and Enable each
 * get the form's current system menu (revert 0) and change the SC_CLOSE item; a -1 result means
 * the item was not found and throws.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace ObEyUtility
{
    public class CloseButton
    {
        private const int SC_CLOSE = 0xF060;
        private const int MF_BYCOMMAND = 0; //菜单绑定类型
        private const int MF_GRAYED = 0x00000001;
        private const int MF_ENABLED = 0x00000000;

        [DllImport("user32.dll", EntryPoint = "GetSystemMenu", SetLastError = true)]
        static extern int GetSystemMenu(IntPtr hWnd, int revert);
        [DllImport("user32.dll", EntryPoint = "EnableMenuItem", SetLastError = true)]
        static extern int EnableMenuItem(int menu, int ideEnableItem, int enable);

        /// <summary>
        /// 关闭
        /// </summary>
        /// <param name="form"></param>
        public static void Disable(Form form)
        {
            // The flag is set before the native call, so it already reads false if the exception
            // below is thrown.
            m_IsEnable = false;
            IntPtr hWndForm = form.Handle;
            int iMenu = GetSystemMenu(hWndForm, 0);
            // MF_GRAYED is passed without a position flag, so the MF_BYCOMMAND value 0 applies and
            // SC_CLOSE is read as a command id, not a menu position.
            int m = EnableMenuItem(iMenu, SC_CLOSE, MF_GRAYED);
            if (m == -1)
            {
                throw new Exception("The close menu does not exit");
            }
        }

        /// <summary>
        /// 启用
        /// </summary>
        /// <param name="form"></param>
        public static void Enable(Form form)
        {
            m_IsEnable = true;
            IntPtr hWndForm = form.Handle;
            int iMenu = GetSystemMenu(hWndForm, 0);
            int m = EnableMenuItem(iMenu, SC_CLOSE, MF_ENABLED);
            if (m == -1)
            {
                throw new Exception("The close menu does not exit");
            }
        }

        /// <summary>
        /// A single value shared by all forms; it reflects the most recent Enable or Disable call,
        /// whichever form it targeted.
        /// </summary>
        private static bool m_IsEnable;

        /// <summary>
        /// 是否可用
        /// </summary>
        public static bool IsEnable
        {
            get { return m_IsEnable; }
        }
    }
}
