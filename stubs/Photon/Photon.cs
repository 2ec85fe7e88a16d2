// Plain stand-in for Photon PUN, written for this project: the calls the scripts make, and the room
// server's part, which runs the four clients of a room in one process. Each client is one device
// with its own scene and player; what a client sends reaches the others at their next frame, in
// the order sent.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;

public class PhotonPlayer
{
    public int ID;
    public PhotonPlayer(int id) { ID = id; }
}

public enum PhotonTargets { AllBuffered }

[AttributeUsage(AttributeTargets.Method)]
public class PunRPC : Attribute
{
}

namespace Photon
{
    public class MonoBehaviour : UnityEngine.MonoBehaviour
    {
        public PhotonView photonView { get { return GetComponent<PhotonView>(); } }
    }
}

public class PhotonView : UnityEngine.MonoBehaviour
{
    public int viewID = 1;

    /// <summary>Runs the method on this client at once, and on the others' view of the same id.</summary>
    public void RPC(string methodName, PhotonTargets target, params object[] parameters)
    {
        Invoke(methodName, parameters);
        PhotonNetwork.Send(client => client.View(viewID).Invoke(methodName, parameters));
    }

    void Invoke(string methodName, object[] parameters)
    {
        foreach (UnityEngine.MonoBehaviour script in gameObject.GetComponents<UnityEngine.MonoBehaviour>())
        {
            MethodInfo method = script.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                .FirstOrDefault(m => m.Name == methodName && m.GetParameters().Length == parameters.Length && m.IsDefined(typeof(PunRPC), true));
            if (method == null) { continue; }
            try { method.Invoke(script, parameters); }
            catch (TargetInvocationException e) { Debug.LogException(e.InnerException); }
        }
    }
}

public static class PhotonNetwork
{
    internal static PhotonClient client;

    public static PhotonPlayer player { get { return client.player; } }
    public static bool offlineMode { get { return client.offlineMode; } set { client.offlineMode = value; } }

    /// <summary>Makes the prefab from Resources on every client, under one network id.</summary>
    public static GameObject Instantiate(string prefabName, Vector3 position, Quaternion rotation, int group)
    {
        int id = client.room.nextObjectId++;
        GameObject made = client.Make(id, prefabName, position, rotation);
        Send(other => other.Make(id, prefabName, position, rotation));
        return made;
    }

    public static void Destroy(GameObject targetGo)
    {
        int id = client.networked.FirstOrDefault(pair => pair.Value == targetGo).Key;
        UnityEngine.Object.Destroy(targetGo);
        if (id != 0) { Send(other => other.Unmake(id)); }
    }

    /// <summary>Offline, nothing is sent; what is sent to an offline client waits until it is back.</summary>
    internal static void Send(Action<PhotonClient> message)
    {
        if (client.offlineMode) { return; }
        foreach (PhotonClient other in client.room.clients.Where(c => c != client)) { other.inbox.Enqueue(message); }
    }
}

/// <summary>One player's device in the room.</summary>
public class PhotonClient
{
    public readonly PhotonRoom room;
    public readonly Device device = new Device();
    public readonly PhotonPlayer player;
    public bool offlineMode;
    internal readonly Queue<Action<PhotonClient>> inbox = new Queue<Action<PhotonClient>>();
    internal readonly Dictionary<int, GameObject> networked = new Dictionary<int, GameObject>();

    internal PhotonClient(PhotonRoom room, int id) { this.room = room; player = new PhotonPlayer(id); }

    /// <summary>Runs a host action (a button's OnClick) as this client.</summary>
    public void Run(Action action)
    {
        PhotonClient previous = PhotonNetwork.client;
        PhotonNetwork.client = this;
        device.Run(action);
        PhotonNetwork.client = previous;
    }

    internal PhotonView View(int viewID)
    {
        return device.objects.Select(o => o.GetComponent<PhotonView>()).First(v => v != null && v.viewID == viewID);
    }

    internal GameObject Make(int id, string prefabName, Vector3 position, Quaternion rotation)
    {
        GameObject made = (GameObject)UnityEngine.Object.Instantiate(Resources.Load(prefabName), position, rotation);
        networked[id] = made;
        return made;
    }

    internal void Unmake(int id)
    {
        GameObject target;
        if (networked.TryGetValue(id, out target)) { UnityEngine.Object.Destroy(target); }
    }
}

/// <summary>The room server's part: the clients, each frame run in turn with its own player.</summary>
public class PhotonRoom
{
    public readonly List<PhotonClient> clients = new List<PhotonClient>();
    internal int nextObjectId = 1;

    public PhotonClient Join()
    {
        PhotonClient joined = new PhotonClient(this, clients.Count + 1);
        clients.Add(joined);
        return joined;
    }

    /// <summary>Each client in turn takes what was sent to it, then runs one frame.</summary>
    public void Frame(float deltaTime)
    {
        foreach (PhotonClient each in clients)
        {
            each.Run(() =>
            {
                while (!each.offlineMode && each.inbox.Count > 0) { each.inbox.Dequeue()(each); }
                each.device.Frame(deltaTime);
            });
        }
    }
}
