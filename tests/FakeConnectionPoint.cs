using System;
using System.Collections.Generic;
using System.Runtime.InteropServices.ComTypes;

/// <summary>
/// Plays a COM object's connection point container with its one connection point: it records
/// the IID asked for and the advised sinks, and calls every advised sink as the object would.
/// </summary>
class FakeConnectionPoint : IConnectionPointContainer, IConnectionPoint
{
    public Guid Requested;
    public readonly Dictionary<int, object> Sinks = new Dictionary<int, object>();
    int next = 1;

    public void FindConnectionPoint(ref Guid riid, out IConnectionPoint ppCP) { Requested = riid; ppCP = this; }
    public void Advise(object pUnkSink, out int pdwCookie) { pdwCookie = next++; Sinks.Add(pdwCookie, pUnkSink); }
    public void Unadvise(int dwCookie) { if (!Sinks.Remove(dwCookie)) throw new ArgumentException("unknown cookie"); }
    public void Fire<T>(Action<T> call) { foreach (object sink in new List<object>(Sinks.Values)) call((T)sink); }

    public void EnumConnectionPoints(out IEnumConnectionPoints ppEnum) { throw new NotSupportedException(); }
    public void GetConnectionInterface(out Guid pIID) { throw new NotSupportedException(); }
    public void GetConnectionPointContainer(out IConnectionPointContainer ppCPC) { throw new NotSupportedException(); }
    public void EnumConnections(out IEnumConnections ppEnum) { throw new NotSupportedException(); }
}
