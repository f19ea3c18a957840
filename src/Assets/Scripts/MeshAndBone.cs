/*
 * Editor context-menu tool that moves a skinned mesh onto another skeleton by matching bones by
 * name. SetBone indexes every transform under m_RootBone by name hash in m_AllBones, which the
 * other commands read and extend. CopyMesh gives m_Target this object's mesh, material and bounds,
 * mapping each source bone to the same-named indexed bone or creating it. CopyBone pushes indexed
 * bones' local poses onto same-named transforms under m_CopyBone. Run SetBone first, or CopyBone
 * does nothing and CopyMesh builds every bone anew.
 */
using System.Collections.Generic;
using UnityEngine;

public class MeshAndBone : MonoBehaviour {
    public SkinnedMeshRenderer m_Target;
    public Transform m_RootBone;
    public Transform m_CopyBone;

    [System.NonSerialized]
    public Dictionary<int, Transform> m_AllBones = new Dictionary<int, Transform>();
    [System.NonSerialized]
    public List<Transform> m_NewBones = new List<Transform>();

    [ContextMenu("Set Bones")]
    public void SetBone() {
        if (m_RootBone == null)
            return;

        Transform[] allBones = m_RootBone.GetComponentsInChildren<Transform>();
        for (int i = 0, max = allBones.Length; i < max; ++i) {
            // Only the name hash is the key, so when two transforms share a name the later one in
            // the traversal overwrites the earlier.
            int key = allBones[i].name.GetHashCode();
            m_AllBones[key] = allBones[i];
        }
    }

    [ContextMenu("Check Mesh Bones")]
    public void CheckMeshBones() {
        SkinnedMeshRenderer targetMesh = GetComponent<SkinnedMeshRenderer>();
        Transform[] bones = targetMesh.bones;
        for (int i = 0, max = bones.Length; i < max; ++i) {
            Debug.Log(bones[i]);
        }
    }

    [ContextMenu("Clear Bones")]
    void ClearBones() {
        SkinnedMeshRenderer targetMesh = GetComponent<SkinnedMeshRenderer>();
        Transform[] bones = targetMesh.bones;
        for (int i = 0, max = bones.Length; i < max; ++i) {
            m_AllBones.Remove(bones[i].name.GetHashCode());
            // Removing each bone and its ancestors from the index protects them from the destroy
            // loop below.
            RemoveParent(bones[i]);
        }

        foreach(var bone in m_AllBones) {
            // Destroying a bone also destroys its children, so later entries may already read as
            // null here.
            if (bone.Value == null)
                continue;
            DestroyImmediate(bone.Value.gameObject);
        }
        m_AllBones.Clear();
    }

    void RemoveParent(Transform _trans) {
        // The walk up the parents stops at m_RootBone.
        if(_trans == m_RootBone) {
            return;
        }

        m_AllBones.Remove(_trans.parent.name.GetHashCode());
        RemoveParent(_trans.parent);
    }

    [ContextMenu("Copy Mesh")]
    public void CopyMesh() {
        SkinnedMeshRenderer sourceMesh = GetComponent<SkinnedMeshRenderer>();
        CopyMesh(m_Target, sourceMesh);
    }

    void CopyMesh(SkinnedMeshRenderer _target, SkinnedMeshRenderer _origin) {
        _target.sharedMesh = _origin.sharedMesh;
        _target.sharedMaterial = _origin.sharedMaterial;
        _target.localBounds = _origin.localBounds;
        _target.rootBone = GetBone(_origin.rootBone);
        foreach (var bone in _origin.bones) {
            m_NewBones.Add(GetBone(bone));
        }
        // The array keeps the source order, because the mesh's bone weights refer to bones by
        // index.
        _target.bones = m_NewBones.ToArray();
        _target.name = _origin.name;
        // Emptied so the next copy starts with no leftover bones.
        m_NewBones.Clear();
    }

    /*
     * 기존 본에서 찾아서 돌려주고
     * 찾을 수 없다면 생성후 돌려준다
     */
    Transform GetBone(Transform _trans) //GetBone에서 Parent를 호출하고 Parent는 다시 GetBone을 호출한다.
    {
        int hashValue = _trans.name.GetHashCode();
        Transform findBone;
        if (m_AllBones.TryGetValue(hashValue, out findBone)) {
            return findBone;
        } else {
            return CreateBone(_trans);
        }
    }

    /*
     * Bone 트랜스폼 생성하고 Parent값 설정
     */
    Transform CreateBone(Transform _trans) {
        var bone = new GameObject().transform;
        var parentBone = _trans.parent;
        // Resolving the parent first builds any missing ancestors before this bone; a source bone
        // with no parent becomes a scene root.
        bone.parent = parentBone == null ? null : GetBone(parentBone);
        bone.localPosition = _trans.localPosition;
        bone.localRotation = _trans.localRotation;
        bone.localScale = _trans.localScale;
        bone.name = _trans.name;
        // Registering the new bone lets later lookups of the same name reuse it.
        m_AllBones.Add(bone.name.GetHashCode(), bone);
        return bone;
    }

    [ContextMenu("Copy Bones")]
    public void CopyBone() {
        if (m_CopyBone == null)
            return;
        if (m_AllBones.Count == 0)
            return;

        Transform[] allBone = m_CopyBone.GetComponentsInChildren<Transform>();
        for(int i = 0, max = allBone.Length; i < max; ++i) {
            
            int hashValue = allBone[i].name.GetHashCode();
            Transform bone;
            if (!m_AllBones.TryGetValue(hashValue,out bone)) {
                Debug.LogError(allBone[i].name + " 없음");
                continue;
            }
            
            Debug.Log(allBone[i].name + " 완료");
            CopyBone(bone, allBone[i]);
        }
    }

    public void CopyBone(Transform _origin, Transform _copy) {
        // Values flow from the first argument, the indexed bone, onto the second.
        _copy.localPosition = _origin.localPosition;
        _copy.localRotation = _origin.localRotation;
        _copy.localScale = _origin.localScale;
    }
}
