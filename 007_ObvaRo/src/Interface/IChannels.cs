/*
 * Operations over a set of channels: a usage summary string, a set check and a swap of two
 * channels.
 */
namespace ObvaRo.Interface
{
	public interface IChannels
	{
		string ToStringUsedTot();
		bool AtLeastSet();
		void Swap(IChannel itemA, IChannel itemB);
	}
}
