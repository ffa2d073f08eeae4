/*
 * Declares a contract that returns suggestions for a filter string, and a two-value left or right
 * icon placement.
 */
using System.Collections;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

namespace MelteTix.Wpf.Controls.CustomControls.TextBoxes;

public interface ISuggestionProvider
{
    IEnumerable GetSuggestions(string filter);
}

public enum IconPlacement
{
    Left,
    Right
}
