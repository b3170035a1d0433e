/*
 * Decides whether two EpmNode objects match by value, and can be passed wherever a generic
 * EqualityComparer<EpmNode> is accepted, such as a dictionary or hash set keyed on nodes. Equals
 * settles nulls first, then identity, then walks a fixed chain of attributes and finally the node
 * value, returning false at the first mismatch. Identity is the NodeId when the first node has
 * one, and the TempNodeId only when neither node has a NodeId. GetHashCode XORs hashes of the same
 * identity, attributes and value into a fixed seed, so that nodes Equals accepts share a hash
 * code.
 */
using System.Diagnostics.CodeAnalysis;

namespace Melvonor.Epm.Common
{
    public class EpmNodeEqualityComparerByAttributeValues : System.Collections.Generic.EqualityComparer<EpmNode>
    {
        #region Public Methods
        /// <summary>
        /// The complexity warning is suppressed because the checks are written as one deeply nested
        /// chain, where each level continues only when the previous attribute matched.
        /// </summary>
        [SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
        public override bool Equals(EpmNode x, EpmNode y)
        {
            // Two null references count as equal, and a null against a non-null node counts as
            // unequal, so callers may pass nulls without checking first.
            if (x == null)
            {
                if (y == null)
                {
                    return true;
                }

                return false;
            }
            else
            {
                if (y == null)
                {
                    return false;
                }
                else
                {
                    // Identity check: a NodeId that is present on one side but absent on the other
                    // rejects the pair at once. When both are present their values must match, and
                    // TempNodeId is then not looked at.
                    if (x.NodeId != null)
                    {
                        if (y.NodeId != null)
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
                        if (y.NodeId != null)
                        {
                            return false;
                        }
                        else
                        {
                            // Reached only when both NodeIds are null, and the TempNodeId then
                            // decides identity under the same present-or-absent rules. Two nodes
                            // that have neither id pass this stage and are judged on their
                            // attributes alone.
                            if (x.TempNodeId != null)
                            {
                                if (y.TempNodeId != null)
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
                            else
                            {
                                if (y.TempNodeId != null)
                                {
                                    return false;
                                }
                            }
                        }
                    }

                    // AccessLevel, EventNotifier and UserAccessLevel are cast to int?, so the
                    // lifted comparison matches null only with null and otherwise compares
                    // numbers. For example, an AccessLevel of 3 on both nodes continues, while 3
                    // against null stops here. The other attributes use their own == operators, so
                    // what equality means for each depends on its type.
                    if (((int?)x.AccessLevel) == ((int?)y.AccessLevel))
                    {
                        if (x.ArrayDimensions == y.ArrayDimensions)
                        {
                            if (x.BrowseName == y.BrowseName)
                            {
                                if (x.ContainsNoLoops == y.ContainsNoLoops)
                                {
                                    if (x.DataType == y.DataType)
                                    {
                                        if (x.Description == y.Description)
                                        {
                                            if (x.DisplayName == y.DisplayName)
                                            {
                                                if (((int?)x.EventNotifier) == ((int?)y.EventNotifier))
                                                {
                                                    if (x.Executable == y.Executable)
                                                    {
                                                        if (x.Historizing == y.Historizing)
                                                        {
                                                            if (x.InverseName == y.InverseName)
                                                            {
                                                                if (x.IsAbstract == y.IsAbstract)
                                                                {
                                                                    if (x.MinimumSamplingInterval == y.MinimumSamplingInterval)
                                                                    {
                                                                        if (x.NodeClass == y.NodeClass)
                                                                        {
                                                                            if (x.NodeId == y.NodeId)
                                                                            {
                                                                                if (x.Symmetric == y.Symmetric)
                                                                                {
                                                                                    if (((int?)x.UserAccessLevel) == ((int?)y.UserAccessLevel))
                                                                                    {
                                                                                        if (x.UserExecutable == y.UserExecutable)
                                                                                        {
                                                                                            if (x.UserWriteMask == y.UserWriteMask)
                                                                                            {
                                                                                                if (x.ValueRank == y.ValueRank)
                                                                                                {
                                                                                                    if (x.WriteMask == y.WriteMask)
                                                                                                    {
                                                                                                        // The value is compared last through
                                                                                                        // DataValue.CompareValues, after all the cheaper
                                                                                                        // attribute checks have passed; two null values match.
                                                                                                        object xValue = x.Value == null ? null : x.Value.Value;
                                                                                                        object yValue = y.Value == null ? null : y.Value.Value;
                                                                                                        // The wrappers x.Value and y.Value are handed to
                                                                                                        // DataValue.CompareValues, not the unwrapped
                                                                                                        // objects. The object comparison on the left runs
                                                                                                        // only when at least one side is null, and it is
                                                                                                        // true only if both are.
                                                                                                        if (xValue == null || yValue == null ? xValue == yValue : DataValue.CompareValues(x.Value, y.Value))
                                                                                                        {
                                                                                                            return true;
                                                                                                        }
                                                                                                    }
                                                                                                }
                                                                                            }
                                                                                        }
                                                                                    }
                                                                                }
                                                                            }
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }

                    // Any attribute or value mismatch drops out of the nested chain to here, so
                    // only a full pass through every check returns true.
                    return false;
                }
            }
        }

        /// <summary>
        /// This must stay in step with Equals. Any attribute added to or dropped from the
        /// comparison chain needs the matching change here, or equal nodes could hash differently
        /// and be missed by hash-based collections.
        /// </summary>
        public override int GetHashCode(EpmNode obj)
        {
            // A null node skips all mixing and returns this seed unchanged, which gives the two
            // nulls that Equals treats as equal the same hash.
            int hashCode = 1515890085;

            if (obj != null)
            {
                // Mixes in the same identity that Equals uses: the NodeId value when present,
                // otherwise the TempNodeId value, otherwise nothing.
                if (obj.NodeId != null)
                {
                    hashCode = hashCode ^ obj.NodeId.Value.GetHashCode();
                }
                else if (obj.TempNodeId != null)
                {
                    hashCode = hashCode ^ obj.TempNodeId.Value.GetHashCode();
                }

                // A property that is null here gives a hash of 0.
                hashCode = hashCode ^ obj.AccessLevel.GetHashCode();
                hashCode = hashCode ^ obj.ArrayDimensions.GetHashCode();
                // String attributes fall back to 0 when null, because GetHashCode cannot be called
                // on a null reference. A null BrowseName therefore leaves the running value
                // unchanged. XOR makes the result independent of the order of these lines.
                hashCode = hashCode ^ (obj.BrowseName == null ? 0 : obj.BrowseName.GetHashCode());
                hashCode = hashCode ^ obj.ContainsNoLoops.GetHashCode();
                hashCode = hashCode ^ obj.DataType.GetHashCode();
                hashCode = hashCode ^ (obj.Description == null ? 0 : obj.Description.GetHashCode());
                hashCode = hashCode ^ (obj.DisplayName == null ? 0 : obj.DisplayName.GetHashCode());
                hashCode = hashCode ^ obj.EventNotifier.GetHashCode();
                hashCode = hashCode ^ obj.Executable.GetHashCode();
                hashCode = hashCode ^ obj.Historizing.GetHashCode();
                hashCode = hashCode ^ (obj.InverseName == null ? 0 : obj.InverseName.GetHashCode());
                hashCode = hashCode ^ obj.IsAbstract.GetHashCode();
                hashCode = hashCode ^ obj.MinimumSamplingInterval.GetHashCode();
                hashCode = hashCode ^ obj.NodeClass.GetHashCode();
                hashCode = hashCode ^ obj.NodeId.GetHashCode();
                hashCode = hashCode ^ obj.Symmetric.GetHashCode();
                hashCode = hashCode ^ obj.UserAccessLevel.GetHashCode();
                hashCode = hashCode ^ obj.UserExecutable.GetHashCode();
                hashCode = hashCode ^ obj.UserWriteMask.GetHashCode();
                hashCode = hashCode ^ obj.ValueRank.GetHashCode();
                hashCode = hashCode ^ obj.WriteMask.GetHashCode();
                // Value is hashed by its text, which values that DataValue.CompareValues finds equal
                // share.
                hashCode = hashCode ^ (obj.Value == null || obj.Value.Value == null ? 0 : obj.Value.Value.ToString().GetHashCode());
            }

            // The result is the seed alone for a null node, and otherwise the seed combined with
            // identity, attributes and value text.
            return hashCode;
        }
        #endregion
    }
}
