/*
 * Common contract for service responses: each one can write itself to an XML file.
 */
namespace Milenex.Invoices.WebServices.Bases
{
    public interface IResponse
    {
        /// <summary>
        /// Takes the target file path.
        /// </summary>
        void ToXml(string pXmlPath);
    }
}
