/*
 * Implements cut precollection without examining geometry, returning whatever the Cuts list holds,
 * empty by default.
 */
using MelteTix.GeometryAnalyzer.GeometryParsers.BeamParsers.Interfaces;
using MelteTix.GeometryAnalyzer.Models;
using System.Collections.Generic;

namespace MelteTix.GeometryAnalyzer.GeometryParsers.CutParsing.Cuts
{
    public class CutsPrecollectorEmpty : ICutsPrecollector
    {
        public List<CutInfo> Cuts { get; set; } = new();
        public List<CutInfo> CollectPossibleCuts(IParsedElement parsedElement, List<FaceInfo> allFacesCur)
        {
            // Returns the same list instance, so callers' changes alter Cuts.
            return this.Cuts;
        }
    }
}
