/*
 * Drives the player's automatic weapon as a state machine keyed by the state string. Init reads
 * damage and bullet count from GameManager and calls To_Normal_Attack. Update then counts
 * shotDelay down and, when it passes zero, starts the coroutine for the current state. The
 * coroutines spawn pooled or instantiated projectiles, play sounds through GM.SM and finish in
 * To_Normal_Attack, which resets the state and a 1 second countdown. Stop cancels them and halts
 * Update.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;
public class WeaponController : MonoBehaviour
{
    private GameManager GM;
    private ObjectPooler pool;
    private Animator animator;
    private SpriteRenderer img;
    /// <summary>
    /// Seconds left until Update starts the next volley. Init's call to To_Normal_Attack sets it to
    /// 1.
    /// </summary>
    private float shotDelay = 1.5f;
    /// <summary>
    /// typeWeapon 2 makes Bombardir fire maxShot missiles instead of 3.
    /// </summary>
    private int numShot, gunPower, typeWeapon, maxShot, curShot;
    private int garpunPower, electroPower, dronPower, firePower, bombPower, spikePower, laserPower, megaPower;
    public Garpun garpun;
    public SpellElectro spellElectro;
    public SpellFire spellfire;
    private PooledObjectType bullet_type;
    private string spell_1, spell_2, state;
    public GameObject spikePrefab, dronPrefab, laserPrefab, megabombPrefab;

    public ActionBtnBase btn_2, btn_3, btn_4;

    public Transform shotPoint;
    public ParticleSystem shotFX;

    /// <summary>
    /// Integer Random.Range(0, 1) excludes its upper bound, so each shot sets this to 8.
    /// </summary>
    private int idSound = 8;
    private int powerSpeedSpell = 150;

    public List<string> spellArr;

    /// <summary>
    /// btn_2 and the GameManager arrays must be ready first. Laser, mega, bomb and spike power all
    /// copy gunPower, the damage for weapon_id.
    /// </summary>
    public void Init()
    {
        pool = ObjectPooler.instance;
        GM = GameManager.instance;
        animator = GetComponent<Animator>();
        img = GetComponentInChildren<SpriteRenderer>();
        gunPower = GM.weapon_damages_arr[GM.weapon_id];
        maxShot = GM.stat_bullet;
        laserPower = megaPower = bombPower = spikePower = gunPower;
        To_Normal_Attack();

        spellArr = new List<string>() { "Garpun", "Electro", "Dron" };
        spell_1 = "Spike";
        spell_2 = "Megabomb";
        btn_2.Init(spell_1, spell_2, GM.weapon_delay_arr[0]);
    }
    private void Update()
    {
        // A null, empty or "StopAttack" state halts firing; Stop sets "StopAttack".
        if (GM.pause > 0 || GM.player.isDie || state == null || state == "" || state == "StopAttack") return;

        // L starts a five-shot burst at any time, ignoring shotDelay and any volley already
        // running.
        if (Input.GetKeyDown("l"))
        {
            StartCoroutine(SpeedAttack());
        }

        shotDelay -= Time.deltaTime;
        if (shotDelay < 0)
        {
            // Parks the countdown while the started coroutine runs, until its closing
            // To_Normal_Attack resets it to 1. Any other state fires nothing and waits 100
            // seconds.
            shotDelay = 100;
            if (state == "Normal")
            {
                StartCoroutine(NormalAttack());
                return;
            }
            if (state == "Bombardir")
            {
                StartCoroutine(Bombardir());
                return;
            }
            if (state == "Spell")
            {
                StartCoroutine(PlasmaSpike());
                return;
            }
        }
    }

    /// <summary>
    /// Restores plain bullets, the Normal state and a 1 second countdown, and restarts btn_2's
    /// reload.
    /// </summary>
    public void To_Normal_Attack()
    {
        bullet_type = PooledObjectType.Bullet;
        shotDelay = 1;
        state = "Normal";
        btn_2.Reload();

        btn_2.StartReload();
    }
    public void AddSpell(string nameId)
    {
        spellArr.Add(nameId);
        btn_2.StartReload();
    }
    private IEnumerator NormalAttack()
    {
        numShot = 1;
        for (int i = 0; i < numShot; i++)
        {
            for (int t = 0; t < maxShot; t++)
            {
                // All maxShot bullets spawn in one frame; one without BulletBase is spawned but
                // gets no damage.
                BulletBase bullet = pool.SpawnFromPool(bullet_type, shotPoint.position, shotPoint.rotation).GetComponent<BulletBase>();
                if (bullet != null) bullet.Init(gunPower);
            }
            shotFX.Play();
            idSound = Random.Range(0, 1) + 8;
            if (GM.SM != null) GM.SM.PlaySound("Fx_X1_" + idSound);

            // curShot starts at 0 and nothing else in this class sets it, so it drops below 1 on
            // the first pass and the volley ends in To_Normal_Attack before the 0.6 s wait.
            curShot--;
            if(curShot < 1)
            {
                To_Normal_Attack();
                break;
            }
            yield return new WaitForSeconds(0.6f);
        }
    }
    /// <summary>
    /// Five laserPower bullets 0.05 s apart, about 0.25 s in all, then To_Normal_Attack resets
    /// shotDelay to 1.
    /// </summary>
    private IEnumerator SpeedAttack()
    {
        numShot = 5;
        for (int i = 0; i < numShot; i++)
        {
            BulletBase bullet = pool.SpawnFromPool(PooledObjectType.Bullet, shotPoint.position, shotPoint.rotation).GetComponent<BulletBase>();
            bullet.Init(laserPower);
            shotFX.Play();
            idSound = Random.Range(0, 1) + 8;
            if (GM.SM != null) GM.SM.PlaySound("X5_" + idSound);
            yield return new WaitForSeconds(0.05f);
        }
        To_Normal_Attack();
    }
    /// <summary>
    /// Runs in one frame: five passes each spawn three lasers 10 units right of shotPoint at fixed
    /// heights 0, 1.5, 3 and depths 0, 2, 4, stacking fifteen lasers in three spots. State is left
    /// unchanged.
    /// </summary>
    public void LaserAttack()
    {
        numShot = 5;
        for (int i = 0; i < numShot; i++)
        {
            BulletBase bullet = pool.SpawnFromPool(PooledObjectType.Laser, new Vector3(shotPoint.position.x + 10, 0, 0), Quaternion.Euler(0, 90, 0)).GetComponent<BulletBase>();
            bullet.Init(megaPower);
            
            bullet = pool.SpawnFromPool(PooledObjectType.Laser, new Vector3(shotPoint.position.x + 10, 1.5f, 2), Quaternion.Euler(0, 90, 0)).GetComponent<BulletBase>();
            bullet.Init(megaPower);

            bullet = pool.SpawnFromPool(PooledObjectType.Laser, new Vector3(shotPoint.position.x + 10, 3, 4), Quaternion.Euler(0, 90, 0)).GetComponent<BulletBase>();
            bullet.Init(megaPower);

        }
    }

    private IEnumerator Bombardir()
    {

        numShot = 3; bullet_type = PooledObjectType.BigMissle1;
        if (typeWeapon == 2)
        {
            numShot = maxShot; bullet_type = PooledObjectType.BigMissle1;
        }

        for (int i = 0; i < numShot; i++)
        {
            // Integer Random.Range excludes its upper bound: missiles start 2 or 3 units above
            // shotPoint, and -2 * Range(-3, 3) shifts x by 6, 4, 2, 0, -2 or -4.
            var vect = Random.Range(2, 4);
            Vector3 bombardir_shotPoint = shotPoint.position + new Vector3(0, vect, 0);
            bombardir_shotPoint = bombardir_shotPoint + new Vector3(-2 * Random.Range(-3, 3), 0, 0);
            GameObject bomb = pool.SpawnFromPool(bullet_type, bombardir_shotPoint, Quaternion.Euler(0, 0, -90));
            BulletBase bullet = bomb.GetComponent<BulletBase>();
            if (bullet != null) bullet.Init(bombPower);
            yield return new WaitForSeconds(0.15f);
        }

        To_Normal_Attack();
    }
    /// <summary>
    /// After 0.5 s, five waves 0.5 s apart each drop a SpikeFX and five spikes 10 units above
    /// shotPoint at x offsets -3 to 3 in 1.5 steps. Each spike gets its start point, shotPoint's
    /// height and spikePower.
    /// </summary>
    private IEnumerator PlasmaSpike()
    {
        yield return new WaitForSeconds(0.5f);

        numShot = 5;
        for (int i = 0; i < numShot; i++)
        {
            pool.SpawnFromPool(PooledObjectType.SpikeFX, shotPoint.position + new Vector3(0, 10, 0), Quaternion.identity);

            Instantiate(spikePrefab, shotPoint.position + new Vector3(-3f, 10, 0), Quaternion.identity).GetComponent<SpellSpike>().Init(shotPoint.position + new Vector3(-3f, 10, 0), shotPoint.position.y, spikePower);
            Instantiate(spikePrefab, shotPoint.position + new Vector3(-1.5f, 10, 0), Quaternion.identity).GetComponent<SpellSpike>().Init(shotPoint.position + new Vector3(-1.5f, 10, 0), shotPoint.position.y, spikePower);
            Instantiate(spikePrefab, shotPoint.position + new Vector3(0, 10, 0), Quaternion.identity).GetComponent<SpellSpike>().Init(shotPoint.position + new Vector3(0, 10, 0), shotPoint.position.y, spikePower);
            Instantiate(spikePrefab, shotPoint.position + new Vector3(1.5f, 10, 0), Quaternion.identity).GetComponent<SpellSpike>().Init(shotPoint.position + new Vector3(1.5f, 10, 0), shotPoint.position.y, spikePower);
            Instantiate(spikePrefab, shotPoint.position + new Vector3(3f, 10, 0), Quaternion.identity).GetComponent<SpellSpike>().Init(shotPoint.position + new Vector3(3f, 10, 0), shotPoint.position.y, spikePower);

            // The else belongs to the inner if: Laser-Start is stopped if still playing, otherwise
            // started, and nothing happens when GM.SM is null.
            if (GM.SM != null)
                if (GM.SM.IsPlaying("Laser-Start")) GM.SM.Stop("Laser-Start");
                else GM.SM.PlaySound("Laser-Start");

            yield return new WaitForSeconds(0.5f);
        }

        To_Normal_Attack();
    }
    /// <summary>
    /// Stopping the coroutines drops their pending To_Normal_Attack, so firing stays off until
    /// To_Normal_Attack or Init runs again.
    /// </summary>
    public void Stop()
    {
        StopAllCoroutines();
        state = "StopAttack";
        if (GM.SM != null) if (GM.SM.IsPlaying("Hyp-Pre")) GM.SM.Stop("Hyp-Pre");
        if (GM.SM != null) if (GM.SM.IsPlaying("Laser-Start")) GM.SM.Stop("Laser-Start");
    }
}
