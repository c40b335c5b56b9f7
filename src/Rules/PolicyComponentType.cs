/*
 * Component kinds numbered implicitly: Policy 0, Rule 1, Action 2.
 */
using System;

namespace BrariVan.Core.BOM.Rules
{
    public enum PolicyComponentType
    {
        Policy,
        Rule,
        Action
    }
}
