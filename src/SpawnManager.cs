/*
 * Delays enemy spawns: each saved enemy record is copied into a first-in, first-out queue, and
 * after enemySpawnInterval seconds one queued record is spawned.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class SpawnManager : MonoBehaviour {
 
    public GameObject shark;
    Queue<EnemyBO> enemySpawnPool;
    EnemyBO tempEnemyObject;
    int enemySpawnInterval;
    float enemySpawnTimeStamp;

    void Awake()
    {
        enemySpawnPool = new Queue<EnemyBO>();
        tempEnemyObject = new EnemyBO();
        enemySpawnTimeStamp = Time.time;
        // This interval is in seconds and is used by Invoke, so each save schedules one dequeue 10
        // seconds later.
        enemySpawnInterval = 10;
    }

    void enemySpawnCheck()
    {
        // Each Invoke dequeues a single entry, so three saves give three spawns in save order, and
        // the count check skips an empty queue.
        if (enemySpawnPool.Count > 0)
        {
            spawnEnemy(enemySpawnPool.Dequeue());
        }
    }

    public void saveEnemyTransform(EnemyBO enemy)
    {
        tempEnemyObject = new EnemyBO();
        tempEnemyObject.enemyName = enemy.enemyName;
        tempEnemyObject.enemyPosition = enemy.enemyPosition;
        tempEnemyObject.enemyRotation = enemy.enemyRotation;
        // Each call enqueues its own copy, so every entry keeps its own position and rotation.
        enemySpawnPool.Enqueue(tempEnemyObject);
        Invoke("enemySpawnCheck", enemySpawnInterval);
    }

    void spawnEnemy(EnemyBO enemy)
    {
        // Records of any other enemy kind are still dequeued but produce nothing.
        if (enemy.enemyName.Equals(EnemyBO.Enemies.SHARK))
        {
            Instantiate(shark, enemy.enemyPosition, enemy.enemyRotation);
        }
    }

    
}
