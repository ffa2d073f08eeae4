/*
 * Defines three fixed GUID strings for special parameter entries: a "by configuration" choice, a
 * "create new shared parameter" choice and a calculated sort mark number. It builds parameter
 * objects carrying those GUIDs with translated captions, and provides string extensions that
 * recognise each GUID by its Uid.
 */
using MelteTix.BimCore.Enums;
using MelteTix.BimCore.Models.Parameters;
using MelteTix.Revit.Extentions.Utilities;
using Autodesk.Revit.DB;

namespace MelteTix.Revit.Extentions.Common.Controls.SortMarkClasses.HellperClasses
{
    public static class AdditionalCalculatedParamInfoUtils
    {
        public static string ByConfigParamGuid = "6D0E0173-3C21-4896-B996-9FB0F8EF743B";
        public static string CreateSharedParamGuid = "9F2B2CB6-2F4E-4915-B0DB-F47B31083911";
        public static string CalculatedSortMarkParamGuid = "954C61B0-1066-4FE2-89EE-4832D32C8857";
       
        public static ParamInfo ConstructByConfigurationParamInfo() =>
            new(ByConfigParamGuid, TranslationUtilities.GetText("globalCaptionParameterByConfiguration", "<Select Predefined Configuration with Parameter>"));
        
        public static ParamInfo ConstructCreateSharedParamParamInfo() =>
            new(CreateSharedParamGuid, TranslationUtilities.GetText("globalCaptionCreateNewSharedParameterItem", "<Create New Shared Parameter>"));

        /// <summary>
        /// Carries the same caption and GUID as the ParamInfo above, but as an
        /// ElementExtentions.ParameterInfo marked Virtual with StorageType.None.
        /// </summary>
        public static ElementExtentions.ParameterInfo ConstructCreateSharedParamParameterInfo() =>
            new(TranslationUtilities.GetText("globalCaptionCreateNewSharedParameterItem", "<Create New Shared Parameter>"), StorageType.None)
                {Virtual = true,Uid = CreateSharedParamGuid};
        
        /// <summary>
        /// Describes the calculated sort mark as a read-only shared integer parameter.
        /// </summary>
        public static ParamInfo ConstructSortMarkNumberParameterData()
        {
            return new ParamInfo()
            {
                Uid = CalculatedSortMarkParamGuid,
                Name = TranslationUtilities.GetText("globalCaptionSortMarkNumber", "Sort Mark Number"),
                Source = ParameterSource.Shared,
                ParamStorageType = StorageType.Integer,
                IsReadOnly = true
            };
        }
        /// <summary>
        /// String == is ordinal and case-sensitive, so a lowercase form of the GUID does not match.
        /// </summary>
        public static bool IsByConfigParam(this string uid) => uid == ByConfigParamGuid;
        public static bool IsCreateSharedParamGuid(this string uid) => uid == CreateSharedParamGuid;
        public static bool IsCalculatedSortMarkParamGuid(this string uid) => uid == CalculatedSortMarkParamGuid;
    }
}
