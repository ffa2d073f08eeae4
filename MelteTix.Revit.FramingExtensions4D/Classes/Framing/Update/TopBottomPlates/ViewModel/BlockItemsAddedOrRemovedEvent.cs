/*
 * Declares two Prism pub/sub event types carrying a CustomConnectionBase, so subscribers receive
 * the connection each publisher passes to Publish.
 */
using MelteTix.Revit.FramingExtensions4D.Classes.Joins.CustomFramingJoins.Model;

using
  Prism.Events;

namespace MelteTix.Revit.FramingExtensions4D.Classes.Framing.Update.TopBottomPlates.ViewModel;
/// <summary>
/// Being distinct types, this and the bottom pad event keep separate subscriber lists.
/// </summary>
public class
  TopCoverBlockItemsAddedOrRemovedEvent ()
  : PubSubEvent<CustomConnectionBase>;
public class
  BottomPadBlockItemsAddedOrRemovedEvent ()
  : PubSubEvent<CustomConnectionBase>;
