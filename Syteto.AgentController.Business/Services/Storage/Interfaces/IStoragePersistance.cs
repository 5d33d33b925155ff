/*
 * Declares starting a write loop for a shared concurrent string cache at a given path, with a
 * cancellation token.
 */
using System.Collections.Concurrent;
using System.Threading;

namespace Syteto.AgentController.Business.Services.Storage.Interfaces;

public interface IStoragePersistance
{
    void StartWriteLoop(string path, ConcurrentDictionary<string, string> cache, CancellationToken token);
}
