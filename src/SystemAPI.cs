using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace TelveNo.F60
{
    /// <summary>
    /// 系统接口: the INI and window calls of the program, written in managed code so that they
    /// behave as the Win32 calls the callers were written for, without kernel32 and user32.
    /// INI files are read and written as UTF-8; section and key names ignore case.
    /// </summary>
    public static class SystemAPI
    {
        private static readonly object _IniLock = new object();

        #region INI文件
        /// <summary>
        /// Copies the value of the key into retVal, cut to size - 1 characters, or def when the
        /// file, the section or the key is missing. Returns the number of characters copied.
        /// </summary>
        public static int GetPrivateProfileString(string section, string key, string def, StringBuilder retVal, int size, string filePath)
        {
            string value = ReadIniValue(section, key, filePath) ?? def ?? string.Empty;
            if (size <= 0)
            {
                value = string.Empty;
            }
            else if (value.Length > size - 1)
            {
                value = value.Substring(0, size - 1);
            }
            retVal.Length = 0;
            retVal.Append(value);
            return value.Length;
        }

        /// <summary>
        /// The integer at the start of the key's value (0 when it does not start with one), or def
        /// when the file, the section or the key is missing.
        /// </summary>
        public static int GetPrivateProfileInt(string section, string key, int def, string filePath)
        {
            string value = ReadIniValue(section, key, filePath);
            if (value == null)
            {
                return def;
            }
            int i = 0;
            bool negative = false;
            if (i < value.Length && (value[i] == '-' || value[i] == '+'))
            {
                negative = value[i] == '-';
                i++;
            }
            long result = 0;
            while (i < value.Length && char.IsDigit(value[i]) && result <= int.MaxValue)
            {
                result = result * 10 + (value[i] - '0');
                i++;
            }
            return (int)(negative ? -result : result);
        }

        /// <summary>
        /// Writes the key into the section, creating the file and the section where they are
        /// missing. A null value removes the key, a null key the whole section.
        /// </summary>
        public static long WritePrivateProfileString(string section, string key, string val, string filePath)
        {
            lock (_IniLock)
            {
                try
                {
                    List<string> lines = File.Exists(filePath)
                        ? new List<string>(File.ReadAllLines(filePath, Encoding.UTF8))
                        : new List<string>();
                    int start = FindSection(lines, section);
                    if (start < 0)
                    {
                        if (key == null || val == null)
                        {
                            return 1;
                        }
                        lines.Add("[" + section + "]");
                        lines.Add(key + "=" + val);
                    }
                    else
                    {
                        int end = start + 1;
                        while (end < lines.Count && !IsSectionLine(lines[end]))
                        {
                            end++;
                        }
                        if (key == null)
                        {
                            lines.RemoveRange(start, end - start);
                        }
                        else
                        {
                            int found = -1;
                            for (int i = start + 1; i < end && found < 0; i++)
                            {
                                if (KeyOf(lines[i]) != null && string.Equals(KeyOf(lines[i]), key, StringComparison.OrdinalIgnoreCase))
                                {
                                    found = i;
                                }
                            }
                            if (val == null)
                            {
                                if (found >= 0) lines.RemoveAt(found);
                            }
                            else if (found >= 0)
                            {
                                lines[found] = key + "=" + val;
                            }
                            else
                            {
                                // New keys go after the last non-empty line of the section.
                                int at = end;
                                while (at > start + 1 && lines[at - 1].Trim().Length == 0)
                                {
                                    at--;
                                }
                                lines.Insert(at, key + "=" + val);
                            }
                        }
                    }
                    File.WriteAllLines(filePath, lines.ToArray(), new UTF8Encoding(false));
                    return 1;
                }
                catch (Exception)
                {
                    return 0;
                }
            }
        }

        private static string ReadIniValue(string section, string key, string filePath)
        {
            if (section == null || key == null || filePath == null || !File.Exists(filePath))
            {
                return null;
            }
            string[] lines;
            lock (_IniLock)
            {
                try
                {
                    lines = File.ReadAllLines(filePath, Encoding.UTF8);
                }
                catch (IOException)
                {
                    return null;
                }
            }
            int start = FindSection(lines, section);
            if (start < 0)
            {
                return null;
            }
            for (int i = start + 1; i < lines.Length && !IsSectionLine(lines[i]); i++)
            {
                string name = KeyOf(lines[i]);
                if (name != null && string.Equals(name, key, StringComparison.OrdinalIgnoreCase))
                {
                    string value = lines[i].Substring(lines[i].IndexOf('=') + 1).Trim();
                    if (value.Length >= 2 && value[0] == '"' && value[value.Length - 1] == '"')
                    {
                        value = value.Substring(1, value.Length - 2);
                    }
                    return value;
                }
            }
            return null;
        }

        private static int FindSection(IList<string> lines, string section)
        {
            for (int i = 0; i < lines.Count; i++)
            {
                string line = lines[i].Trim();
                if (IsSectionLine(line) && line.EndsWith("]")
                    && string.Equals(line.Substring(1, line.Length - 2).Trim(), section, StringComparison.OrdinalIgnoreCase))
                {
                    return i;
                }
            }
            return -1;
        }

        private static bool IsSectionLine(string line)
        {
            return line.TrimStart().StartsWith("[");
        }

        private static string KeyOf(string line)
        {
            int eq = line.IndexOf('=');
            if (eq <= 0 || line.TrimStart().StartsWith(";"))
            {
                return null;
            }
            return line.Substring(0, eq).Trim();
        }
        #endregion

        #region 窗口与设备
        private const int LOGPIXELSX = 88;
        private const int LOGPIXELSY = 90;
        private static readonly Dictionary<int, Graphics> _DCs = new Dictionary<int, Graphics>();
        private static int _NextDC = 1;

        /// <summary>
        /// A device context for the window (the screen for a zero handle), as a handle that
        /// GetDeviceCaps and ReleaseDC take.
        /// </summary>
        public static int GetDC(IntPtr hwnd)
        {
            lock (_DCs)
            {
                int hdc = _NextDC++;
                _DCs[hdc] = Graphics.FromHwnd(hwnd);
                return hdc;
            }
        }

        /// <summary>
        /// The horizontal or vertical resolution (LOGPIXELSX, LOGPIXELSY) of the device context.
        /// </summary>
        public static int GetDeviceCaps(int hdc, int nIndex)
        {
            Graphics g;
            lock (_DCs)
            {
                _DCs.TryGetValue(hdc, out g);
            }
            switch (nIndex)
            {
                case LOGPIXELSX:
                    return g != null ? (int)g.DpiX : 96;
                case LOGPIXELSY:
                    return g != null ? (int)g.DpiY : 96;
                default:
                    return 0;
            }
        }

        public static int ReleaseDC(IntPtr hwnd, int hdc)
        {
            lock (_DCs)
            {
                Graphics g;
                if (!_DCs.TryGetValue(hdc, out g))
                {
                    return 0;
                }
                _DCs.Remove(hdc);
                g.Dispose();
                return 1;
            }
        }

        /// <summary>
        /// Only WM_NCACTIVATE (134) is sent by the program: it keeps the owner window drawn
        /// active while a floating window has the focus, which Windows Forms does by itself.
        /// </summary>
        public static int SendMessage(IntPtr hWnd, int msg, int wParam, IntPtr lParam)
        {
            return 0;
        }

        public static bool SetForegroundWindow(IntPtr hWnd)
        {
            Form form = Control.FromHandle(hWnd) as Form;
            if (form == null)
            {
                return false;
            }
            form.Activate();
            return true;
        }

        private const int SWP_NOSIZE = 0x0001;
        private const int SWP_NOMOVE = 0x0002;

        /// <summary>
        /// Moves and sizes the window of the handle (hWndInsertAfter and the z-order flags are not
        /// used by the program).
        /// </summary>
        public static bool SetWindowPos(IntPtr hWnd, int hWndInsertAfter, int x, int y, int cx, int cy, int uFlags)
        {
            Control control = Control.FromHandle(hWnd);
            if (control == null)
            {
                return false;
            }
            if ((uFlags & SWP_NOMOVE) == 0)
            {
                control.Location = new Point(x, y);
            }
            if ((uFlags & SWP_NOSIZE) == 0)
            {
                control.Size = new Size(cx, cy);
            }
            return true;
        }
        #endregion
    }
}
