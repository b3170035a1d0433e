/*
 * Two equality comparers for EpmNode, for use in sets, dictionaries and lookups: one matches nodes
 * by identity, the other by browse name. In each, GetHashCode agrees with Equals. Both treat two
 * null nodes as equal and a null node against a non-null node as different.
 */
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;

namespace Melvonor.Epm.Common
{
    public class EpmNodeEqualityComparerByNodeId : EqualityComparer<EpmNode>
    {
        #region IEqualityComparer Members
        /// <summary>
        /// Compares by NodeId when either node has one, and falls back to TempNodeId only when
        /// neither has a NodeId. Example: NodeId null with TempNodeId 3 on both sides gives true,
        /// but NodeId 5 against NodeId null gives false even when both TempNodeIds are 3.
        /// </summary>
        public override bool Equals(EpmNode x, EpmNode y)
        {
            if (x == null)
            {
                if (y == null)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else if (y == null)
            {
                return false;
            }

            if (x.NodeId.HasValue)
            {
                if (y.NodeId.HasValue)
                {
                    if (x.NodeId.Value != y.NodeId.Value)
                    {
                        return false;
                    }
                }
                else
                {
                    return false;
                }
            }
            else
            {
                if (y.NodeId.HasValue)
                {
                    return false;
                }

                // use temp nodeid
                if (x.TempNodeId.HasValue)
                {
                    if (y.TempNodeId.HasValue)
                    {
                        if (x.TempNodeId.Value != y.TempNodeId.Value)
                        {
                            return false;
                        }
                    }
                    else
                    {
                        return false;
                    }
                }
                else if (y.TempNodeId.HasValue)
                {
                    return false;
                }
            }
            // Reached when both NodeIds match, or when neither node has a NodeId and the
            // TempNodeIds either match or are both null; two nodes with no id of either kind
            // therefore compare equal.
            return true;
        }

        /// <summary>
        /// Checks NodeId, then TempNodeId, then falls back to a fixed constant, in the same order
        /// Equals checks them, so equal nodes always share a hash.
        /// </summary>
        public override int GetHashCode(EpmNode obj)
        {
            if (obj != null)
            {
                if (obj.NodeId.HasValue)
                {
                    return obj.NodeId.Value.GetHashCode();
                }
                else if (obj.TempNodeId.HasValue)
                {
                    return obj.TempNodeId.Value.GetHashCode();
                }
            }
            return 1515890085;
        }

        #endregion IEqualityComparer Members
    }

    public class EpmNodeEqualityComparerByBrowseName : EqualityComparer<EpmNode>
    {
        #region IEqualityComparer Members
        /// <summary>
        /// Uses string ==, an ordinal and case-sensitive match, so "Pump" and "pump" differ; every
        /// other property of the nodes is ignored.
        /// </summary>
        [SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
        public override bool Equals(EpmNode x, EpmNode y)
        {
            if (x == null)
            {
                if (y == null)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else if (y == null)
            {
                return false;
            }

            // Two null browse names count as equal here, and GetHashCode gives them the same hash.
            if (x.BrowseName == y.BrowseName)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// A null node and a node with a null BrowseName get the same constant hash, which agrees
        /// with Equals for the null-name case.
        /// </summary>
        public override int GetHashCode(EpmNode obj)
        {
            if (obj != null && obj.BrowseName != null)
            {
                return obj.BrowseName.GetHashCode();
            }
            return 1515890085;
        }

        #endregion IEqualityComparer Members
    }
}
