/*
 * Holds the caption string shared by the tool's message boxes.
 */
using System;

namespace Acos3ContactlessCardToolWidget
{
    public static class CONSTANTS
    {
        public const String MESSAGEBOX_CAPTION = "ACOS3CombiCardTool";
    }//CONSTANTS class
}//namespace
