/*
 * Records a delete or cut for undo: the IDs of the removed pages and a flag that chooses between
 * the cut and delete tooltip texts.
 */
using System;
using System.Collections.Generic;
using taldario.DynamicTranslator;

namespace taldario.PDFArchitect
{
    class UndoDeleteAction : Action
    {
        public List<int> deletedPagesObjectIDs;
        public bool cut;

        public UndoDeleteAction(List<int> deletedPagesObjectIDs, bool cut)
        {
            this.deletedPagesObjectIDs = deletedPagesObjectIDs;
            this.cut = cut;
        }

        /// <summary>
        /// The cut flag picks the message key, and the text is filled with the number of pages
        /// removed.
        /// </summary>
        public string getToolTip(Translator translator)
        {
            if (cut)
            {
                return translator.getFormattedTranslation(/*LOKALISIERUNG*/"Messages", "MsgUndoCutToolTip", deletedPagesObjectIDs.Count);
            }
            else
            {
                return translator.getFormattedTranslation(/*LOKALISIERUNG*/"Messages", "MsgUndoDeleteToolTip", deletedPagesObjectIDs.Count);
            }
        }
    }
}
