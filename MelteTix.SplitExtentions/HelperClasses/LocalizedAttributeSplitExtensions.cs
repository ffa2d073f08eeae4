/*
 * Builds a description attribute's text on each read by passing the constructor's key and default
 * value to Localization.GetString, then wrapping the result in a prefix and postfix.
 */
using Ac.Mui;
using System.ComponentModel;

namespace MelteTix.SplitExtentions.HelperClasses;

public class LocalizedAttributeSplitExtensions : DescriptionAttribute
{
    private string _defaultValue;
    private string _postfix;
    private string _prefix;

    public LocalizedAttributeSplitExtensions(string displayNameKey, string defaultValue, string prefix, string postfix) : base(displayNameKey)
    {
        _defaultValue = defaultValue;
        _prefix = prefix;
        _postfix = postfix;
    }

    /// <summary>
    /// Empty prefix and postfix leave the looked-up text unchanged.
    /// </summary>
    public LocalizedAttributeSplitExtensions(string displayNameKey, string defaultValue) : this(displayNameKey, defaultValue, "", "")
    {
    }

    public override string Description
    {
        get { return _prefix + Localization.GetString(DescriptionValue, _defaultValue) + _postfix; }
    }
}
