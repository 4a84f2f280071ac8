/*
 * Reports free, used and total space of a local logical disk through a WMI query on
 * Win32_LogicalDisk. FixDrvInfo resets the caller's DriveInfo, runs the query and passes each byte
 * count through calcSize, which scales it to the largest fitting unit and formats it. The
 * calcSizeIn helpers instead divide by one fixed unit.
 */
using System;
using System.IO;
using System.Management;

namespace ObEyUtility
{
    public class DiskUtility
    {
        /// <summary>
        /// Each value is the unit's size in bytes and serves as the divisor; all of them fit in an
        /// int.
        /// </summary>
        public enum UnitSize
        {
            Byte = 1,
            KB = (1024),
            MB = (1048576),
            GB = (1073741824)
        };
        /// <summary>
        /// Result of calcSize: the scaled number, its unit, and that number with two decimals
        /// followed by the unit name, as in 1.50 GB.
        /// </summary>
        public struct SizeInUnit
        {
            //Containing size in number
            public double sizeCalc;
            //Containing size unit
            public UnitSize unitSize;
            //Size in string
            public string sizeStr;
        }

        public enum DriveType
        {
            /// <summary>The file system is unknown.</summary>
            Unknown = 0,
            /// <summary>The drive does not have a root directory.</summary>
            NoRootDrive = 1,
            /// <summary>The drive is a type of removable media, for example, a floppy drive or USB flash drive.</summary>
            Removable = 2,
            /// <summary>The drive is a type of fixed disk.</summary>
            LocalDisk = 3,
            /// <summary>The drive is a network drive.</summary>
            Network = 4,
            /// <summary>The drive is a compact disc.</summary>
            CD_DVD = 5,
            /// <summary>The drive is a RAM disk.</summary>
            RAMDrive = 6

        }
        /// <summary>
        /// Each size uses its own unit, named in its matching string, so freeSpace and tot are not
        /// directly comparable.
        /// </summary>
        public struct DriveInfo
        {
            public string drvName;
            public DriveType drvType;
            public double freeSpace;
            public string freeSpaceStr;
            public double usedSpace;
            public string usedSpaceStr;
            public double tot;
            public string totStr;
            public int usedPercent;
            public int freePercent;
        }

        /// <summary>
        /// Chooses the largest unit not greater than the input and divides by it. For 1,610,612,736
        /// the GB branch wins, so sizeCalc is 1.5 and the text is 1.50 GB. 1536 gives 1.50 KB. 500,
        /// zero or a negative value falls to Byte and prints as, for example, 500.00 Byte.
        /// </summary>
        public static SizeInUnit calcSize(double sizeParameter)
        {
            SizeInUnit retVal = new SizeInUnit();
            UnitSize cUnit;

            if (sizeParameter >= (int)UnitSize.GB)
                cUnit = UnitSize.GB;
            else if (sizeParameter < (int)UnitSize.GB && sizeParameter >= (int)UnitSize.MB)
                cUnit = UnitSize.MB;
            else if (sizeParameter < (int)UnitSize.MB && sizeParameter >= (int)UnitSize.KB)
                cUnit = UnitSize.KB;
            else
                cUnit = UnitSize.Byte;

            retVal.sizeCalc = (sizeParameter / (long)cUnit);
            retVal.unitSize = cUnit;
            retVal.sizeStr = retVal.sizeCalc.ToString("#,##0.00") + " " + cUnit.ToString();
            return retVal;
        }

        /// <summary>
        /// Plain division with no rounding, so 1,572,864 gives 1.5. The KB and GB helpers work the
        /// same way.
        /// </summary>
        public static double calcSizeInMB(double sizeParameter)
        {
            long divider = (long)UnitSize.MB;
            return sizeParameter / divider;
        }
        public static double calcSizeInGB(double sizeParameter)
        {
            long divider = (long)UnitSize.GB;
            return sizeParameter / divider;
        }
        public static double calcSizeInKB(double sizeParameter)
        {
            int divider = (int)UnitSize.KB;
            return sizeParameter / divider;
        }
        /// <summary>
        /// Expects a drive letter without its colon, such as C. Because fields are reset first, a
        /// letter with no match keeps the passed name, zero sizes and percentages, and LocalDisk.
        /// LocalDisk is also the type for any match. The size strings are not reset.
        /// </summary>
        public static void FixDrvInfo(string drvName, ref DriveInfo drvInfo)
        {
            ConnectionOptions ConnOptions = new ConnectionOptions();
            ManagementScope WmiScope = new ManagementScope(@"\\localhost", ConnOptions);
            // Backslashes and single quotes are escaped so the name stays inside the quoted WQL
            // string literal.
            string safeDrvName = (drvName ?? string.Empty).Replace("\\", "\\\\").Replace("'", "\\'");
            ObjectQuery WmiQuery = new ObjectQuery("select FreeSpace,Size,Name from Win32_LogicalDisk where Name='" + safeDrvName + ":'");
            using (ManagementObjectSearcher WmiSearcher = new ManagementObjectSearcher(WmiScope, WmiQuery))
            using (ManagementObjectCollection WmiCollection = WmiSearcher.Get())
            {
                drvInfo.drvName = drvName;
                drvInfo.drvType = DiskUtility.DriveType.LocalDisk;
                drvInfo.freeSpace = 0;
                drvInfo.usedSpace = 0;
                drvInfo.tot = 0;
                drvInfo.freePercent = 0;
                drvInfo.usedPercent = 0;
                foreach (ManagementObject WmiObject in WmiCollection)
                {
                    // WMI's Name includes the colon, so a match replaces the passed C with C:.
                    drvInfo.drvName = WmiObject["Name"].ToString();
                    DiskUtility.SizeInUnit tmpSizeInUnit;

                    tmpSizeInUnit = DiskUtility.calcSize((Convert.ToInt64(WmiObject["FreeSpace"])));
                    drvInfo.freeSpace = tmpSizeInUnit.sizeCalc;
                    drvInfo.freeSpaceStr = tmpSizeInUnit.sizeStr;

                    // Used space is Size minus FreeSpace, since the query returns no used figure.
                    tmpSizeInUnit = DiskUtility.calcSize((Convert.ToInt64(WmiObject["Size"]) - Convert.ToInt64(WmiObject["FreeSpace"])));
                    drvInfo.usedSpace = tmpSizeInUnit.sizeCalc;
                    drvInfo.usedSpaceStr = tmpSizeInUnit.sizeStr;

                    tmpSizeInUnit = DiskUtility.calcSize(Convert.ToInt64(WmiObject["Size"]));
                    drvInfo.tot = tmpSizeInUnit.sizeCalc;
                    drvInfo.totStr = tmpSizeInUnit.sizeStr;

                    double totalBytes = Convert.ToInt64(WmiObject["Size"]);
                    double freeBytes = Convert.ToInt64(WmiObject["FreeSpace"]);
                    // Both percentages are truncated, so together they can make 99. With 1000 total
                    // and 333 free, used is 66 and free is 33. A Size of zero or null, such as an
                    // empty optical drive, leaves both at zero.
                    if (totalBytes > 0)
                    {
                        drvInfo.usedPercent = (int)((totalBytes - freeBytes) / totalBytes * 100.0);
                        drvInfo.freePercent = (int)(freeBytes / totalBytes * 100.0);
                    }
                }
            }
        }
    }
}
