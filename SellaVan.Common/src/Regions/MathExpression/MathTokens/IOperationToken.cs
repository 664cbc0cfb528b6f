/*
 * Declares the operator token kinds of math expressions as empty interfaces, each deriving
 * directly from IOperationToken, which itself only extends IMathToken. A token's kind is read by
 * testing which interface it implements. Plain, global and local assignments are three separate
 * kinds that do not derive from one another, so a test for one does not match the others.
 */
namespace SellaVan.Common.Regions.MathExpression.MathTokens
{
    public interface IOperationToken : IMathToken
    {
    }

    public interface IUnknownOperationToken : IOperationToken
    {
    }

    public interface IPlusToken : IOperationToken
    {
    }

    public interface IMinusToken : IOperationToken
    {
    }

    public interface ICommaToken : IOperationToken
    {
    }

    public interface IAssignmentToken : IOperationToken
    {
    }

    public interface IGlobalAssignmentToken : IOperationToken
    {
    }

    public interface ILocalAssignmentToken : IOperationToken
    {
    }

    public interface IEqualToToken : IOperationToken
    {
    }

    public interface INotEqualToToken : IOperationToken
    {
    }

    public interface ILessThanToken : IOperationToken
    {
    }

    public interface ILessThanOrEqualToToken : IOperationToken
    {
    }

    public interface IGreaterThanToken : IOperationToken
    {
    }

    public interface IGreaterThanOrEqualToToken : IOperationToken
    {
    }

    public interface INotToken : IOperationToken
    {
    }

    public interface IAndToken : IOperationToken
    {
    }

    public interface IOrToken : IOperationToken
    {
    }

    public interface IXorToken : IOperationToken
    {
    }
}
