/*
 * Shows a package on a property page: its full name, an editable multilingual name, description
 * and comments, and a link to its owner package that raises NavigateToPackage. SetUp stores the
 * package before SetUpElement runs the show actions, because the full-name and owner fields read
 * m_pkg.
 */
using System;
using Eldevia.Selsaria.ModellingEngine;

namespace Eldevia.Selsaria.ModelDesigner
{
    /// <summary>
    /// Property page of a package.
    /// </summary>
    internal class UctlEditPackage : UctlEditPageBase
    {
        private Package m_pkg;

        internal UctlEditPackage()
        {
            AddReadOnly("Full name:", () => m_pkg.FullyQualifiedName);
            AddMultiText("&Name:", "NameML");
            AddLink("Owner package:", () => m_pkg.Owner, me => Navigate(NavigateToPackage, me));
            // A height of 60 makes the description and comments multiline boxes.
            AddMultiText("&Description:", "DescriptionML", 60);
            AddMultiText("&Comments:", "CommentsML", 60);
        }

        internal void SetUp(Package pkg)
        {
            m_pkg = pkg;
            SetUpElement(pkg);
        }

        internal event ModelPartEventHandler NavigateToPackage;
    }
}
