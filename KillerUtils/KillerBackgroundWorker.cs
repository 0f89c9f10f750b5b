using System.ComponentModel;

namespace KillerUtils
{
    public class KillerBackgroundWorker : BackgroundWorker
    {
    }
}
