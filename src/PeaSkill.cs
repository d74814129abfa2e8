/*
 * Spawns peaNum auto-firing weapons under this object at the character's per-index offsets, then
 * destroys the group once peaTime runs out, counted down by SimpleCal with Time.deltaTime.
 */
using UnityEngine;

public class PeaSkill : WeaponSkill {
    #region Instance Interface
    public override void Init() {
        mTran = transform;
        mTran.position = Vector3.zero;
        mTran.rotation = Quaternion.identity;
        survivalTime = peaTime;
        // peaPos and peaEuler must hold at least peaNum entries, or the indexing below throws.
        for (int i = 0; i < peaNum; i++) {
            GameObject bulletObj = null;
            GameObject wepInstance = player.character.InstanceWeapon(0, out bulletObj);
            // Parenting the bullet at the weapon's local origin keeps it moving with the weapon.
            bulletObj.transform.parent = wepInstance.transform;
            bulletObj.transform.localPosition = Vector3.zero;
            wepInstance.transform.parent = mTran;
            wepInstance.transform.localPosition = player.character.peaPos[i];
			wepInstance.transform.localRotation = Quaternion.Euler(player.character.peaEuler[i]);
            wepInstance.GetComponent<Weapon>().isAutoFire = true;
        }
    }
	
	public override void SimpleCal () {
        if (survivalTime > 0)
            survivalTime -= Time.deltaTime;
        else
            Destroy(gameObject);
    }
    #endregion
}
