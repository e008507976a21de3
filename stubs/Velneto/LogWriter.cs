// Stand-in for the host application's "Velneto.RISr2" log writer (not in this repository) that 058's day view
// asks for its logger: it hands out log4net's logger of the given name.
namespace Velneto.RISr2.Lib.LogWriter
{
	public static class LogManager
	{
		public static log4net.ILog GetCachedLogger( string name )
		{
			return log4net.LogManager.GetLogger( typeof( LogManager ).Assembly, name );
		}
	}
}
