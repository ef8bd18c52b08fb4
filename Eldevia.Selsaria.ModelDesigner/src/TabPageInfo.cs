/*
 * Describes a tab page's caption as either fixed text or a function computing it from a model
 * element. Each constructor fills one source and sets the other to empty or null.
 */
using System;
using System.Windows.Forms;
using Eldevia.Selsaria.ModellingEngine;

namespace Eldevia.Selsaria.ModelDesigner
{
    class TabPageInfo
    {
        internal TabPageInfo(string strFixedText)
        {
            FixedText = strFixedText;
            GetTextFunction = null;
        }

        internal TabPageInfo(Func<ModelElement, string> funGetText)
        {
            FixedText = string.Empty;
            GetTextFunction = funGetText;
        }

        internal string FixedText { get; }
        internal Func<ModelElement, string> GetTextFunction { get; }
    }
}
