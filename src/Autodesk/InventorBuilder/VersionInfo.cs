/*
 * Supplies the assembly's version number and the strings shown in an app component dialog. The
 * attribute here reads VersionInfo.AssemblyVersion at compile time, which works only because it is
 * a const. Its text must keep the dotted four-part numeric form the attribute accepts, or the
 * build fails.
 */
[assembly: System.Reflection.AssemblyVersion(Autodesk.InventorBuilder.VersionInfo.AssemblyVersion)]

namespace Autodesk.InventorBuilder
{
    /// <summary>
    /// With no access modifier the class is internal. Its constants are copied into the code that
    /// uses them when that code is compiled, so a change takes effect only after that code is
    /// rebuilt.
    /// </summary>
    static class VersionInfo
    {
        /// <summary>
        /// Version 29 + Autodesk.UIModel AssemblyInformationalVersion
        /// </summary>
        public const string AssemblyVersion = "29.0.16200.0000";

        // strings for app component dialog:
        public const string ProductVersionYear = "2025";
        /// <summary>
        /// Kept equal to the first part of AssemblyVersion, so change the two together.
        /// </summary>
        public const string ProductVersionNumberMajor = "29";

        #region CopyRights
        /// <summary>
        /// Each constant holds a finished notice line and is named by a starting year. The earlier
        /// names give a year range that ends in the closing year.
        /// </summary>
        public const string CopyRightFrom1996 = "Copyright © 1996-2024 Autodesk, Inc.";
        public const string CopyRightFrom1997 = "Copyright © 1997-2024 Autodesk, Inc.";
        public const string CopyRightFrom1998 = "Copyright © 1998-2024 Autodesk, Inc.";
        public const string CopyRightFrom1999 = "Copyright © 1999-2024 Autodesk, Inc.";
        public const string CopyRightFrom2000 = "Copyright © 2000-2024 Autodesk, Inc.";
        public const string CopyRightFrom2001 = "Copyright © 2001-2024 Autodesk, Inc.";
        public const string CopyRightFrom2002 = "Copyright © 2002-2024 Autodesk, Inc.";
        public const string CopyRightFrom2003 = "Copyright © 2003-2024 Autodesk, Inc.";
        public const string CopyRightFrom2004 = "Copyright © 2004-2024 Autodesk, Inc.";
        public const string CopyRightFrom2005 = "Copyright © 2005-2024 Autodesk, Inc.";
        public const string CopyRightFrom2006 = "Copyright © 2006-2024 Autodesk, Inc.";
        public const string CopyRightFrom2007 = "Copyright © 2007-2024 Autodesk, Inc.";
        public const string CopyRightFrom2008 = "Copyright © 2008-2024 Autodesk, Inc.";
        public const string CopyRightFrom2009 = "Copyright © 2009-2024 Autodesk, Inc.";
        public const string CopyRightFrom2010 = "Copyright © 2010-2024 Autodesk, Inc.";
        public const string CopyRightFrom2011 = "Copyright © 2011-2024 Autodesk, Inc.";
        public const string CopyRightFrom2012 = "Copyright © 2012-2024 Autodesk, Inc.";
        public const string CopyRightFrom2013 = "Copyright © 2013-2024 Autodesk, Inc.";
        public const string CopyRightFrom2014 = "Copyright © 2014-2024 Autodesk, Inc.";
        public const string CopyRightFrom2015 = "Copyright © 2015-2024 Autodesk, Inc.";
        public const string CopyRightFrom2016 = "Copyright © 2016-2024 Autodesk, Inc.";
        public const string CopyRightFrom2017 = "Copyright © 2017-2024 Autodesk, Inc.";
        /// <summary>
        /// From here on every value is the same single-year text, so the year in the name no longer
        /// appears in the notice and picking between these names changes nothing.
        /// </summary>
        public const string CopyRightFrom2018 = "Copyright © 2024 Autodesk, Inc.";
        public const string CopyRightFrom2019 = "Copyright © 2024 Autodesk, Inc.";
        public const string CopyRightFrom2020 = "Copyright © 2024 Autodesk, Inc.";
        public const string CopyRightFrom2021 = "Copyright © 2024 Autodesk, Inc.";
        public const string CopyRightFrom2022 = "Copyright © 2024 Autodesk, Inc.";
        public const string CopyRightFrom2023 = "Copyright © 2024 Autodesk, Inc.";
        public const string CopyRightFrom2024 = "Copyright © 2024 Autodesk, Inc.";
        #endregion CopyRights
    }
}
