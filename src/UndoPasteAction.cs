/*
 * Records a paste for undo by its index, its pasteTyp value and the IDs of the pasted pages.
 */
using System;
using System.Collections.Generic;
using taldario.DynamicTranslator;

namespace taldario.PDFArchitect
{
    class UndoPasteAction : Action
    {
        public int pasteIndex;
        public int pasteTyp;
        public List<int> pagesObjectIDs;

        public UndoPasteAction(int pasteIndex, int pasteTyp, List<int> pagesObjectIDs)
        {
            this.pasteIndex = pasteIndex;
            this.pasteTyp = pasteTyp;
            this.pagesObjectIDs = pagesObjectIDs;
        }

        /// <summary>
        /// The tooltip text is filled with the number of pasted pages.
        /// </summary>
        public string getToolTip(Translator translator)
        {
            return translator.getFormattedTranslation(/*LOKALISIERUNG*/"Messages", "MsgUndoPasteToolTip", pagesObjectIDs.Count);
        }
    }
}
