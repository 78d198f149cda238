using System;
using System.IO;
using System.Reflection;
using BelnoTo;
using Microsoft.Win32;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace BelnoTo.Tests
{
    /// <summary>
    /// Gives the tests a MONO_REGISTRY_PATH (HKLM) of their own, filled from the shipped defaults
    /// (tests/run gives them a HOME, so HKCU, of their own), and starts the settings and logs the
    /// way MainForm_Load does.
    /// </summary>
    public static class TestEnvironment
    {
        /// <summary>The key of the defaults, as the program's SettingInfo takes it.</summary>
        public static readonly string DefaultKey = (string)typeof(SettingInfo).GetField("REG_DEFAULT_KEY", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(new SettingInfo());

        public static readonly string Root = Path.Combine(Path.GetTempPath(), "belnoto-tests-" + Guid.NewGuid().ToString("N"));
        public static readonly string AppDir = AppDomain.CurrentDomain.BaseDirectory;

        static TestEnvironment()
        {
            CopyTree(Path.Combine(AppDir, "Registry"), Path.Combine(Root, "registry"));
            Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", Path.Combine(Root, "registry"));
        }

        /// <summary>MainForm_Load's start-up: settings, debug log, import log, model groups, registry defaults.</summary>
        public static SettingInfo Start()
        {
            var sInfo = new SettingInfo();
            sInfo.GetBaseSetting();
            DebugLog.Initialize(int.Parse(sInfo.LogLevel), int.Parse(sInfo.LogTime), CommonUtil.SetPathSep(sInfo.GetLogFolder()) + "Log");
            Assert.True(DebugLog.CreateLogFolder());
            Assert.True(DebugLog.DeleteLogFile());
            ImportLog.Initialize(int.Parse(sInfo.LogTime), CommonUtil.SetPathSep(sInfo.GetLogFolder()) + "ImportLog");
            Assert.True(ImportLog.CreateLogFolder());
            Assert.True(ImportLog.DeleteLogFile());
            sInfo.GetMachineGroup();
            sInfo.GetDefaultRegValue();
            return sInfo;
        }

        /// <summary>Removes the current user's defaults, as on a first start.</summary>
        public static void ForgetUserDefaults()
        {
            if (Registry.CurrentUser.OpenSubKey(DefaultKey) != null)
            {
                Registry.CurrentUser.DeleteSubKeyTree(DefaultKey);
            }
        }

        /// <summary>A list set up as SelectModelDlg leaves it for a standard list of the given model.</summary>
        public static AddressList NewList(SettingInfo sInfo, string machineId)
        {
            var list = new AddressList(sInfo);
            list.MachineId = machineId;
            list.AddrType = CommonUtil.AddressType.Standard;
            list.AddressNo = "1";
            list.EmailEnable = true;
            list.FaxEnable = 1;
            list.GroupEnable = true;
            list.AccesscodeEnable = true;
            return list;
        }

        public static string NewFile(string name, string text, System.Text.Encoding encoding)
        {
            string dir = Path.Combine(Root, Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            string path = Path.Combine(dir, name);
            File.WriteAllText(path, text.Replace("\n", "\r\n"), encoding);
            return path;
        }

        private static void CopyTree(string from, string to)
        {
            Directory.CreateDirectory(to);
            foreach (string file in Directory.GetFiles(from))
            {
                File.Copy(file, Path.Combine(to, Path.GetFileName(file)), true);
            }
            foreach (string dir in Directory.GetDirectories(from))
            {
                CopyTree(dir, Path.Combine(to, Path.GetFileName(dir)));
            }
        }
    }
}
