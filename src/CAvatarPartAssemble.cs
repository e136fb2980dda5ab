/*
 * Builds one combined skinned mesh for an avatar from separate parts. m_parts maps each part slot
 * to a pool key built from the folder and asset name. UpdatePart merges straight away when the
 * key's mesh data is already pooled; otherwise it loads the data asynchronously, and the callback
 * clones it, caches it in the pool and then merges. MergePart rebuilds the mesh, bones and
 * materials from every entry in m_parts each time. SetAvatar must run first, because it creates
 * the working lists and caches the transforms and the renderer.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;
using Welrovo.Util;

public class CAvatarPartAssemble : MonoBehaviour {

    /// <summary>
    /// Slot indexes into the ArrayList that GetPartDatas returns.
    /// </summary>
    private const int T_cbi = 0;
    private const int T_bone = 1;
    private const int T_mat = 2;
    private GameObject m_avatar;
    private Transform[] m_transforms;
    private SkinnedMeshRenderer m_smr;
    private List<CombineInstance> m_combines;
    private List<Transform> m_bones;
    private List<Material> m_materials;
    /// <summary>
    /// Part slot to pool key; only keys that MergePart has merged are stored here.
    /// </summary>
    public Dictionary<string, string> m_parts = new Dictionary<string, string>();

    public Color m_weaponColor = Color.white;
    public float m_weaponPower = 1.12f;

    /// <summary>
    /// Each call replaces the lists and the transform cache, so bone lookup uses the hierarchy as
    /// it is now.
    /// </summary>
    public void SetAvatar(GameObject pObj) {
        m_avatar = pObj;
        m_combines = new List<CombineInstance>();
        m_bones = new List<Transform>();
        m_materials = new List<Material>();
        m_transforms = m_avatar.GetComponentsInChildren<Transform>(true);
        m_smr = m_avatar.GetComponent<SkinnedMeshRenderer>();
    }

    /// <summary>
    /// Weapon colour and power are stored before the part is updated, so a merge triggered by this
    /// call already uses them.
    /// </summary>
    public void SetData(CAvatarPartData pData) {
        if (pData.isWeapon) {
            m_weaponColor = pData.weaponColor;
            m_weaponPower = pData.weaponPower;
        }
        UpdatePart(pData.part, pData.partAssetName, pData.partFolderName);
    }

    /// <summary>
    /// Rebuilds from the remaining parts; null arguments skip the assignment in MergePart.
    /// </summary>
    public void DischargePart(string pPart) {
        if (m_parts.ContainsKey(pPart)) {
            m_parts.Remove(pPart);
        }
        MergePart(null, null); //只从模型中去掉相应部位
    }

    /// <summary>
    /// Returns the first renderer material whose name contains pPart and whose shader name equals
    /// pName, or null.
    /// </summary>
    public Material GetMaterial(string pPart, string pName) {
        for (int i = 0, len = m_smr.materials.Length; i < len; i++) {
            if (m_smr.materials[i].name.Contains(pPart)) {
                if (m_smr.materials[i].shader.name == pName) {
                    return m_smr.materials[i];
                }
            }
        }
        return null;
    }

    /// <summary>
    /// An empty asset name, or a slot that already holds the same key, causes no work.
    /// </summary>
    private void UpdatePart(string pPart, string pAssetName, string pFolderName) {
        if (string.IsNullOrEmpty(pAssetName)) {
            return;
        }

        // The key has the form "part_" + folder + "_" + asset name and is used both as the pool
        // key and as the load name.
        string key = "part_" + pFolderName + "_" + pAssetName;
        if (m_parts.ContainsKey(pPart) && m_parts[pPart] == key) {
            return;
        }

        CAvatarPartMeshInfo partData = (CAvatarPartMeshInfo)CPoolManager.GetInstance().GetDontDestroyObj(key);
        if (partData != null) {
            MergePart(pPart, key);
            return;
        }

        // The slot and key travel with the request as its parameter, in that order, for the
        // callback to read.
        CResourceManager.GetInstance().LoadAsyn(key, OnAssestLoadedCallBack, CResourceManager.priority.avatar
            ,new List<string>(){pPart ,key}, false);
    }

    private void OnAssestLoadedCallBack(object param) {
		// Results that arrive while a scene is loading are dropped without being merged; errors
		// during merging are logged.
		if (!CSceneManager.GetInstance().IsLoading) {
			try{
        CAssetInfo info = (CAssetInfo)param;
        CAvatarPartMeshInfo data = (CAvatarPartMeshInfo)info.data;
        CAvatarPartMeshInfo newPartData = (CAvatarPartMeshInfo)GameObject.Instantiate(data);
       
        newPartData.name = data.name;
        List<string> tList = (List<string>)info.param;//部件 资源名
        // The clone is cached under the key, so later requests for the same key merge without
        // loading.
        CPoolManager.GetInstance().CacheDontDestroyObj(tList[1], newPartData);
        MergePart(tList[0], tList[1]);
		}catch(Exception e){
			DB.LogError("CAvatarElementUpdate.OnAssestLoadedCallBack(); " + e.Message);
		}
		}
    }

    /// <summary>
    /// Clones the part data while sharing its content and mesh references, and gives it its own
    /// copy of the material under the original name.
    /// </summary>
    private CAvatarPartMeshInfo GetNewPartData(CAvatarPartMeshInfo pPartData) {
        CAvatarPartMeshInfo newPartData = (CAvatarPartMeshInfo)GameObject.Instantiate(pPartData);
        //clone一份已经生成的部件数据作为新数据的部件，记得在部件销毁的时候释放数据
        newPartData.name = pPartData.name;
        newPartData.content = pPartData.content;
        newPartData.mesh = pPartData.mesh;
        newPartData.material = MonoBehaviour.Instantiate(pPartData.material) as Material;
        newPartData.material.name = pPartData.material.name;
        return newPartData;
    }

    /// <summary>
    /// One CombineInstance is made per submesh; for example, a mesh with 3 submeshes gives 3
    /// instances. content is read back as the part's bone names.
    /// </summary>
    private ArrayList GetPartDatas(CAvatarPartMeshInfo pData) {
        ArrayList _tempData = new ArrayList();

        List<CombineInstance> tCom = new List<CombineInstance>();
        for (int i = 0, len = pData.mesh.subMeshCount; i < len; i++) {
            var tComInstance = new CombineInstance();
            tComInstance.mesh = pData.mesh;
            tComInstance.subMeshIndex = i;
            tCom.Add(tComInstance);
        }
        _tempData.Add(tCom);
        _tempData.Add(pData.content);
        _tempData.Add(pData.material);
        return _tempData;
    }

    /// <summary>
    /// With a null avatar nothing happens, and a part given without an avatar is not recorded.
    /// </summary>
    private void MergePart(string pPart, string pAssetName) {
        if (m_avatar == null) return;
        if (pPart != null) {
            m_parts[pPart] = pAssetName;
        }
        m_combines.Clear();
        m_bones.Clear();
        m_materials.Clear();
        // Every part in m_parts must still be in the pool, because its data is read back from
        // there.
        foreach (var v in m_parts) {
			
            CAvatarPartMeshInfo partData = (CAvatarPartMeshInfo)CPoolManager.GetInstance().
                                                                            GetDontDestroyObj(v.Value);
            ArrayList _a = GetPartDatas(partData);
            List<CombineInstance> _tempCom = (List<CombineInstance>)_a[T_cbi];
            string[] _tempBone = (string[])_a[T_bone];

            for (int i = 0; i < _tempCom.Count; i++) {
                m_combines.Add(_tempCom[i]);
            }
            // Each bone name maps to the first cached transform with that name; names with no
            // match are skipped.
            for (int i = 0; i < _tempBone.Length; i++) {
                for (int j = 0; j < m_transforms.Length; j++) {
                    if (_tempBone[i] != m_transforms[j].name) continue;
                    m_bones.Add(m_transforms[j]);
                    break;
                }
            }

            Material _tmpMat = (Material)_a[T_mat];
            // A weapon gets its own copy: the pooled material is shared by every avatar with it.
            if (_tmpMat.name.IndexOf("weapon") > -1) _tmpMat = new Material(_tmpMat);
            m_materials.Add(_tmpMat);
			
            if (_tmpMat.name.IndexOf("weapon") > -1) {
                _tmpMat.SetColor("_Color", m_weaponColor);
                _tmpMat.SetFloat("_FinalPower", m_weaponPower);
            }
			
        }

        // The mesh is reused and cleared rather than recreated. With mergeSubMeshes and
        // useMatrices false, each instance stays its own submesh and transforms are ignored.
        if (m_smr.sharedMesh == null) {
            m_smr.sharedMesh = new Mesh();
        }
        else {
            m_smr.sharedMesh.Clear();
        }
        m_smr.sharedMesh.CombineMeshes(m_combines.ToArray(), false, false);
        m_smr.bones = m_bones.ToArray();
        m_smr.materials = m_materials.ToArray();
    }
}
