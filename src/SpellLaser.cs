/*
 * Runs a short laser spell. Init stretches the beam with a DOTween scale, then shrinks it and
 * calls Free. Meanwhile a coroutine hits enemies overlapping the child box collider every quarter
 * second until Free stops it. Each physics step the object eases toward GetPosition. Init must run
 * first, since it fills GM, the collider buffer and the filter that StartDamage relies on.
 */
using System.Collections;
using UnityEngine;
using DG.Tweening;

public partial class SpellLaser : MonoBehaviour
{
    private GameManager GM;
    public Transform lineTrans, flashTrans;
    private Vector3 pos;
    private float timer = 0;
    private int power;
    private BoxCollider2D attackBox;
    private BoxCollider2D[] colliders;
    private ContactFilter2D contactFilter;
    private float ang, ampletuda, posX;

    public void Init(int powerA)
    {
        GM = GameManager.instance;

        lineTrans.localScale = Vector3.one * 0.1f;
        ang = Mathf.PI * 0.8f;
        ampletuda = 40;

        attackBox = GetComponentInChildren<BoxCollider2D>();
        colliders = new BoxCollider2D[16];
        contactFilter.SetLayerMask(LayerMask.GetMask("Enemy"));
        contactFilter.useLayerMask = true;
        contactFilter.useTriggers = true;

        power = powerA;

        // StartCoroutine runs Damage up to its first yield at once, so the first hit happens here,
        // before the position below is set.
        StartCoroutine(Damage());

        transform.position = GetPosition();
        // The beam grows for 0.5 s and then shrinks for 0.5 s, so Free, and with it the end of the
        // damage ticks, comes about one second after Init.
        lineTrans.DOScaleY(3, 0.5f).SetEase(Ease.OutQuart).OnComplete(() =>
        {
            lineTrans.DOScale(0f, 0.5f).OnComplete(Free);
            flashTrans.DOScale(0.1f, 0.25f);
        });
    }

    private void FixedUpdate()
    {
        Vector3 pos = GetPosition();

        transform.position = Vector3.Lerp(transform.localPosition, pos, 5 * Time.deltaTime);
    }

    private void StartDamage()
    {
        // Only Enemy-layer colliders are counted, triggers included, and at most 16 per tick fit
        // the buffer.
        int count = attackBox.OverlapCollider(contactFilter, colliders);

        for (int i = 0; i < count; i++)
        {
            EnemyBase enemy = colliders[i].GetComponent<EnemyBase>();
            // Enemies already at zero hit points are skipped; every other overlapping enemy takes
            // five times the bullet value.
            if (enemy.curHp > 0)
            {
                enemy.Damage_Physical(GM.GetBullet(true, power) * 5, 0f);
            }
        }
    }

    private IEnumerator Damage()
    {
        while (true)
        {
            StartDamage();
            yield return new WaitForSeconds(0.25f);
        }
    }

    private void Free()
    {
        // Stopping the coroutine ends the damage at once, while the object stays for one more
        // second before Destroy.
        StopAllCoroutines();
        Destroy(gameObject, 1);
    }
}
