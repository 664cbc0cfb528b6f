/*
 * Maintains named groups of document standards, always seeded with a group named "Default" that
 * holds every standard and language pair known to Program.Instance.Standards, both at construction
 * and after each clear. Most operations keep each standard in a single group: adding a group first
 * strips its standards from the existing groups, removing a group hands its standards to Default,
 * and MoveStandard takes a standard out of its current group before placing it in the target. The
 * checked paths refuse to add, remove or rename Default or to rename any group to it. Lookups
 * return the first group that contains the standard.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SellaVan.Common.Document;
using SellaVan.Common.Document.Translations;
using SellaVan.Common.Utils;
using SellaVan.Common.Utils.Properties;
using SellaVan.Model.Document;

namespace SellaVan.Model.Services.Translations
{
    internal class TranslationGroupsManager : ITranslationGroups
    {
        /// <summary>
        /// The concrete type is kept so that the standards lists can be modified through List
        /// methods.
        /// </summary>
        private readonly List<TranslationGroup> groups;

        public TranslationGroupsManager()
        {
            groups = new List<TranslationGroup>();

            AddDefaultGroup();
        }

        public IEnumerable<ITranslationGroup> Groups
        {
            get { return groups; }
        }

        public void ClearGroups()
        {
            groups.Clear();
            AddDefaultGroup();
        }

        public ITranslationGroup GetGroup(DocumentStandard documentStandard)
        {
            // Returns null when no group holds the standard.
            return groups.FirstOrDefault(group => group.DocumentStandards.Any(standard => standard == documentStandard));
        }

        public ITranslationGroup GetOrAddGroup(DocumentStandard documentStandard)
        {
            var group = GetGroup(documentStandard);
            if (group != null)
            {
                return group;
            }

            // A standard found in no group is added to Default, which stays present because
            // RemoveGroup and RenameGroup reject it and ClearGroups recreates it.
            var defaultGroup = groups.First(g => g.GroupName == "Default");
            defaultGroup.DocumentStandards.Add(documentStandard);

            return defaultGroup;
        }

        public void AddGroup(string groupName)
        {
            CheckBeforeAddGroup(groupName);

            AddGroup(new TranslationGroup(groupName));
        }

        /// <summary>
        /// The name checks are skipped: an existing name, Default included, receives these
        /// standards, and the standards are first removed from every other group.
        /// </summary>
        public void AddGroupSilent(string groupName, IEnumerable<DocumentStandard> documentStandards)
        {
            AddGroup(new TranslationGroup(groupName, documentStandards));
        }

        public void RemoveGroup(string groupName)
        {
            if (groupName == "Default")
            {
                throw new InvalidOperationException(Resources.WarningTranslationGroupRemoveDefault);
            }

            // First throws if no group has this name; the removed group's standards are appended
            // to Default before the group is dropped.
            var removeGroup = groups.First(g => g.GroupName == groupName);
            var defaultGroup = groups.First(g => g.GroupName == "Default");

            defaultGroup.DocumentStandards.AddRange(removeGroup.DocumentStandards);
            groups.Remove(removeGroup);
        }

        public void RenameGroup(string oldGroupName, string newGroupName)
        {
            if (string.IsNullOrEmpty(newGroupName))
            {
                throw new InvalidOperationException(Resources.WarningTranslationGroupEmptyName);
            }

            if (oldGroupName == "Default")
            {
                throw new InvalidOperationException(Resources.WarningTranslationGroupChangeDefaultName);
            }

            if (newGroupName == "Default")
            {
                throw new InvalidOperationException(Resources.WarningTranslationGroupChangeNameToDefault);
            }

            // First throws when no group has the old name.
            var group = groups.First(g => g.GroupName == oldGroupName);
            group.GroupName = newGroupName;
        }

        public void RemoveStandard(DocumentStandard documentStandard)
        {
            // Removing a standard means returning it to Default, not deleting it.
            MoveStandard("Default", documentStandard);
        }

        public void MoveStandard(string groupName, DocumentStandard documentStandard)
        {
            if (string.IsNullOrEmpty(groupName))
            {
                // A null or empty target name means Default.
                groupName = "Default";
            }

            var translationGroup = groups.FirstOrDefault(group => group.DocumentStandards.Any(standard => standard == documentStandard));
            // A standard held by no group, or already held by the target, is left alone.
            if (translationGroup == null || translationGroup.GroupName == groupName)
            {
                return;
            }

            translationGroup.DocumentStandards.Remove(documentStandard);
            var targetGroup = groups.FirstOrDefault(group => group.GroupName == groupName);
            // If the target name doesn't exist, the standard has already left its old group and
            // ends up in none; for example, MoveStandard("Missing", s) leaves s without a group
            // until GetOrAddGroup puts it back into Default.
            if (targetGroup != null)
            {
                targetGroup.DocumentStandards.Add(documentStandard);
            }
        }

        private void CheckBeforeAddGroup(string groupName)
        {
            if (groupName == "Default")
            {
                throw new InvalidOperationException(Resources.WarningTranslationGroupAddDefault);
            }

            if (groups.Any(group => group.GroupName == groupName))
            {
                throw new InvalidOperationException(Resources.WarningTranslationGroupAddExisting);   
            }
        }

        private void AddGroup(TranslationGroup translationGroup)
        {
            // Every incoming standard is stripped from all groups before the merge or add, so if
            // "A" holds S and a new group "B" brings S, then S ends up only in "B".
            translationGroup.DocumentStandards.ForEach(ds =>
            {
                groups.ForEach(g =>
                {
                    g.DocumentStandards.RemoveAll(s => s == ds);
                });
            });
            var group = groups.FirstOrDefault(g => g.GroupName == translationGroup.GroupName);
            if (group != null)
            {
                group.DocumentStandards.AddRange(translationGroup.DocumentStandards);
                return;
            }
            
            groups.Add(translationGroup);
        }

        private void AddDefaultGroup()
        {
            // Each key and language pair becomes one DocumentStandard, so a key with two languages
            // yields two standards.
            var documentStandards = Program.Instance.Standards.StandardsAndLanguages.SelectMany(standardsAndLanguage => standardsAndLanguage.Value, (standardsAndLanguage, language) => new DocumentStandard(standardsAndLanguage.Key, language));
            groups.Add(new TranslationGroup("Default", documentStandards));
        }
    }
}
