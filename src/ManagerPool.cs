using UnityEngine;
using System.Collections;
using System.Collections.Generic;
/// <summary>
/// Description:UnityObject对象池
/// </summary>
public class ManagerPool : MonoBehaviour
{
    /// <summary>
    /// 对象池集合
    /// </summary>
    static List<BasePool> objectPool = new List<BasePool>();  
   
    /// <summary>
    /// 占位用的MonoBehaviour
    /// </summary>
    static MonoBehaviour myMono;

    void Start()
    {

    }

    void OnDestroy()
    {
        Clear();
    }
    /// <summary>
    /// 初始化对象池
    /// </summary>
    public static void Init() 
    {
        // Existing pools are initialised again; a null registry is only recreated empty.
        if (objectPool != null) 
        {
            for (int i = 0; i < objectPool.Count; i++) 
            {
                objectPool[i].Init();
            }
        }
        else
        {
            objectPool = new List<BasePool>();
        }
    }
    /// <summary>
    /// 初始化对象池,并根据参数添加对象池
    /// </summary>
    /// <param name="_objectPool">参数对象池(List集合).</param>
    public static void Init(List<BasePool> _objectPool)
    {
        if (objectPool != null)
        {
            // Each incoming pool is initialised before it joins the registry. Pools are appended
            // without checking for one of the same prefab, and Spawn always uses the first match.
            for (int i = 0; i < _objectPool.Count; i++)
            {
                _objectPool[i].Init();
                objectPool.Add(_objectPool[i]);
            }
        }
        else 
        {
            objectPool = new List<BasePool>();
            for (int i = 0; i < _objectPool.Count; i++)
            {
                _objectPool[i].Init();
                objectPool.Add(_objectPool[i]);
            }
        }
    }
    /// <summary>
    /// 添加对象池
    /// </summary>
    /// <param name="_addPool">待添加的对象.</param>
    public static void AddPool(BasePool _addPool) 
    {
        _addPool.Init();
        if (objectPool != null) 
        {
            objectPool.Add(_addPool);
        }
        else 
        {
            objectPool = new List<BasePool>();
            objectPool.Add(_addPool);
        }
    }
    /// <summary>
    /// 添加对象池
    /// </summary>
    /// <param name="_addPool">List集合 待添加的对象.</param>
    public static void AddPool(List<BasePool> _addPool)
    {
        if (objectPool != null)
        {
            for (int i = 0; i < _addPool.Count; i++)
            {
                _addPool[i].Init(); 
                objectPool.Add(_addPool[i]);
            }
        }
        else
        {
            objectPool = new List<BasePool>();
            for (int i = 0; i < _addPool.Count; i++)
            {
                _addPool[i].Init();
                objectPool.Add(_addPool[i]);
            }
        }
    }
    /// <summary>
    /// 添加对象池(新的GameObject)
    /// </summary>
    /// <param name="_object">Object.</param>
    public static void AddPool(GameObject _object)
    {
        // A prefab added without a count gets a pool sized 1.
        BasePool addPool = new BasePool();
        addPool._instancePrefab = _object;
        addPool._instanceCount = 1;
        addPool.Init();
        if (objectPool != null)
        {
            objectPool.Add(addPool);
        }
        else
        {
            objectPool = new List<BasePool>();
            objectPool.Add(addPool);
        }
    }
    /// <summary>
    /// 添加对象池(指定数量)
    /// </summary>
    /// <param name="_object">Object.</param>
    /// <param name="_count">Count.</param>
    public static void AddPool(GameObject _object,int _count)
    {
        BasePool addPool = new BasePool();
        addPool._instancePrefab = _object;
        addPool._instanceCount = _count;
        addPool.Init();
        if (objectPool != null)
        {
            objectPool.Add(addPool);
        }
        else
        {
            objectPool = new List<BasePool>();
            objectPool.Add(addPool);
        }
    }
    /// <summary>
    /// 生成对象池里面的GameObject
    /// </summary>
    /// <returns>The GameObject.</returns>
    /// <param name="_object">source</param>
    /// <param name="_position">Position.</param>
    /// <param name="_rotation">Rotation.</param>
    public static GameObject Spawn(GameObject _object, Vector3 _position, Quaternion _rotation) 
    {   
        // Lookup compares prefab references across all pools and the first match wins. With no
        // match, a new pool of size 1 is registered for this prefab, so later calls reuse it.
        for (int i = 0; i < objectPool.Count; i++) 
        {            
            if (_object == objectPool[i]._instancePrefab) 
            {
                return objectPool[i].Spawn(_position, _rotation);
            }
        }
        return NewToPool(_object, _position, _rotation);
    }

    /// <summary>
    /// 生成对象池里面的GameObject(位置与源相同)
    /// </summary>
    /// <returns>The GameObject.</returns>
    /// <param name="_object">source</param>
    public static GameObject Spawn(GameObject _object)
    {
        for (int i = 0; i < objectPool.Count; i++)
        {
            if (_object == objectPool[i]._instancePrefab)
            {
                return objectPool[i].Spawn();
            }
        }
        return NewToPool(_object);
    }
    /// <summary>
    /// 在对象池中清除指定对象
    /// </summary>
    /// <returns>The result of despawning the object into its pool, <c>false</c> if it was not pooled.</returns>
    /// <param name="_object">Object.</param>
    public static bool Destroy(GameObject _object)
    {
        // A null argument returns false and destroys nothing.
        if (_object != null)
        {
            for (int i = 0; i < objectPool.Count; i++)
            {
                //先需判断是否存在于内存池中
                if (objectPool[i].Exist(_object)) 
                {
                    // The first pool that reports owning the object takes it back, and its Despawn
                    // result is returned.
                    return objectPool[i].Despawn(_object);
                }
            }
            //如果对象不存在于内存池中则直接销毁
            GameObject.Destroy(_object);
        }
        // False is also returned after an unpooled object was destroyed outright, so false does
        // not mean nothing happened.
        return false;
    }
    /// <summary>
    /// 延迟销毁指定对象
    /// </summary>
    /// <param name="_object">Object.</param>
    /// <param name="delay">Delay.</param>
    public static void Destroy(GameObject _object, float delay) 
    {
        // The coroutine runs on the shared static myMono, a ManagerPool on its own GameObject, made
        // again once a scene change has destroyed it. After the delay it goes through Destroy,
        // so a pooled object is despawned rather than destroyed.
        if (myMono == null)
        {
            myMono = new GameObject("ManagerPool").AddComponent<ManagerPool>();
        }
        myMono.StartCoroutine(DestroyDelay (_object, delay));
    }
    /// <summary>
    /// 清理对象池
    /// </summary>
    public static void Clear() 
    {
        // Each pool clears its own objects before the registry is emptied. Afterwards any prefab
        // spawns into a fresh pool.
        for (int i = 0; i < objectPool.Count; i++) 
        {
            objectPool[i].Clear();
        }
        objectPool.Clear();
        // Forces a full collection so released objects are reclaimed at once. This blocks the
        // calling thread.
        System.GC.Collect();
    }
    /// <summary>
    /// 在对象池中清理游戏对象
    /// </summary>
    /// <param name="_object">Object.</param>
    public static void Clear(GameObject _object) 
    {
        for (int i = 0; i < objectPool.Count; i++) 
        {
            if (_object == objectPool[i]._instancePrefab)
            {
                objectPool[i].Clear();
                objectPool.RemoveAt(i);
                // Step back after RemoveAt so the element shifted into slot i is also checked.
                // Every pool for this prefab is removed, not just the first.
                i--;
            }
        }
    }
    /// <summary>
    /// 延迟销毁具体实现(协程)
    /// </summary>
    /// <returns>The delay.</returns>
    /// <param name="_object">Object.</param>
    /// <param name="delay">Delay.</param>
    static IEnumerator DestroyDelay(GameObject _object, float delay) 
    {
        yield return new WaitForSeconds(delay);
        // The object may have been destroyed elsewhere during the wait, and Unity's null check
        // catches that.
        if (_object != null)
        {
            ManagerPool.Destroy(_object);
        }
    }
    /// <summary>
    /// 添加新对象，并生成新对象
    /// </summary>
    /// <returns>The to pool.</returns>
    /// <param name="_object">Object.</param>
    /// <param name="_position">Position.</param>
    /// <param name="_rotation">Rotation.</param>
    static GameObject NewToPool(GameObject _object, Vector3 _position, Quaternion _rotation) 
    {
        // A size-1 pool for the unknown prefab is created and registered before the first instance
        // is spawned from it.
        BasePool addNewPool = new BasePool();
        addNewPool._instancePrefab = _object;
        addNewPool._instanceCount = 1;
        addNewPool.Init();
        if (objectPool != null)
        {
            objectPool.Add(addNewPool);
        }
        else
        {
            objectPool = new List<BasePool>();
            objectPool.Add(addNewPool);
        }
        return addNewPool.Spawn(_position,_rotation);
    }
    /// <summary>
    /// 添加新对象，并生成新对象
    /// </summary>
    /// <returns>The to pool.</returns>
    /// <param name="_object">Object.</param>
    static GameObject NewToPool(GameObject _object)
    {
        BasePool addNewPool = new BasePool();
        addNewPool._instancePrefab = _object;
        addNewPool._instanceCount = 1;
        addNewPool.Init();
        if (objectPool != null)
        {
            objectPool.Add(addNewPool);
        }
        else
        {
            objectPool = new List<BasePool>();
            objectPool.Add(addNewPool);
        }
        return addNewPool.Spawn();
    }
}
