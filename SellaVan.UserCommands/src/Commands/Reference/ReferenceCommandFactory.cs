/*
 * Supplies the reference commands. Each property read builds a new instance.
 */
using SellaVan.Common.Commands.Factories;
using SellaVan.Common.Commands.Interfaces.Reference;
using SellaVan.Common.Factories;

namespace SellaVan.UserCommands.Commands.Reference
{
    [FactoryAttribute(typeof(IReferenceCommandFactory))]
    internal class ReferenceCommandFactory : IReferenceCommandFactory
    {

        public IInsertReferenceCommand InsertReference
        {
            get { return new InsertReferenceCommand(); }
        }

        public IUpdateReferenceCommand UpdateReference
        {
            get { return new UpdateReferenceCommand(); }
        }

        public ICopyReferenceCommand CopyReference
        {
            get { return new CopyReferenceCommand(); }
        }
        
    }
}
