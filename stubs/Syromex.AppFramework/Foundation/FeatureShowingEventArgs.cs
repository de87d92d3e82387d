// Stand-in for the outside Syromex.AppFramework.Foundation.FeatureShowingEventArgs: WAF asks the program to show the buy page of a feature.
using System;

namespace Syromex.AppFramework.Foundation
{
    public class FeatureShowingEventArgs : EventArgs
    {
        public FeatureShowingEventArgs(string functionId, WAFBuyType buyType)
        {
            FunctionId = functionId;
            BuyType = buyType;
        }

        /// <summary>
        /// Purchase id of the feature.
        /// </summary>
        public string FunctionId { get; private set; }

        public WAFBuyType BuyType { get; private set; }
    }
}
