/*
 * Exposes a file's eGatewayFile type and its content as one string.
 */
namespace ObvaRo.Gateway
{
    public interface IGatewayFile
    {		
		ObvaRo.Data.Gateway.eGatewayFile GetGatewayFileType();
        string GetContent();
	}
}
