/*
 * Manages translation groups, each naming a set of document standards. A standard's group is found
 * with GetGroup, or with GetOrAddGroup when a missing group should be created. Groups are added,
 * removed and renamed by name, and a single standard can be removed or moved to a named group.
 */
using System;
using System.Collections.Generic;

namespace SellaVan.Common.Document.Translations
{
    public interface ITranslationGroups
    {
        IEnumerable<ITranslationGroup> Groups { get; }
        void ClearGroups();
        ITranslationGroup GetGroup(DocumentStandard documentStandard);
        ITranslationGroup GetOrAddGroup(DocumentStandard documentStandard);
        void AddGroup(String groupName);
        void AddGroupSilent(String groupName, IEnumerable<DocumentStandard> documentStandards);
        void RemoveGroup(String groupName);
        void RenameGroup(String oldGroupName, String newGroupName);
        void RemoveStandard(DocumentStandard documentStandard);
        void MoveStandard(String groupName, DocumentStandard documentStandard);
    }
}
