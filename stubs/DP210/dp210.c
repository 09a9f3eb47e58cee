/* Stand-in for DP210.dll, the Data Physics Quattro driver (a device). Built as libDP210.so and
   mapped to the DLL's path by IxmeLia.dll.config. It simulates one Quattro whose inputs carry the
   signal of stubs/SimulatedDevice/TapSignal.cs (same formula), blocks paced in real time. Only the
   functions that DaqQuattro calls are here; the simulated unit has no security check. */
#include <math.h>
#include <stdint.h>
#include <time.h>

static int Connected, Running, Inputs[4], InputCount, BlockSize = 1024;
static double Rate = 1024.0, StartTime;
static int64_t Delivered;

static double Now(void)
{
    struct timespec T;
    clock_gettime(CLOCK_MONOTONIC, &T);
    return T.tv_sec + T.tv_nsec * 1e-9;
}

/* Even noise in -1..1, fixed by input and sample index (TapSignal.Noise without its count of
   acquisitions, so every acquisition of this stand-in has the same noise). */
static double Noise(int Input, int64_t Index)
{
    uint64_t X = (uint64_t)(Index * 2654435761LL + Input * 40503LL + 1);
    X ^= X >> 33; X *= 0xff51afd7ed558ccdULL; X ^= X >> 33; X *= 0xc4ceb9fe1a85ec53ULL; X ^= X >> 33;
    return (X % 20001) / 10000.0 - 1.0;
}

/* Input 0: 0.2 ms half-sine of 2 V; input 1: 800 Hz mode with 2 % damping; others: small sine.
   First tap 1.125 s after the start, then every 2 s; 5 mV offset, 2 mV noise. */
static double Value(int Input, int64_t Index)
{
    double Time = Index / Rate, Omega = 2.0 * M_PI * 800.0, Damping = 0.02;
    double Since = Time < 1.125 ? -1.0 : fmod(Time - 1.125, 2.0);
    double V = 0.005 + 0.002 * Noise(Input, Index);
    if (Input == 0) {
        if (Since >= 0 && Since < 0.0002) V += 2.0 * sin(M_PI * Since / 0.0002);
    } else if (Input == 1) {
        if (Since >= 0) V += exp(-Damping * Omega * Since) * sin(Omega * sqrt(1 - Damping * Damping) * Since);
    } else
        V += 0.1 * sin(2.0 * M_PI * 100.0 * Input * Time);
    return V;
}

int sc2_connect(int mode, const char *CfgPath, int skipSecCheck) { Connected = (mode == 1 || mode == 13); return Connected ? 0 : -1; }
void sc2_disconnect(void) { Connected = Running = 0; }
uint64_t sc2_GetSerialNumber(void) { return Connected ? 21050017ULL : 0; }
int sc2_resetParams(void) { InputCount = 0; BlockSize = 1024; Rate = 1024.0; return 0; }
int sc2_setSampFreq(double fs, double fcent) { if (fs <= 0) return -1; Rate = fs; return 0; }
int sc2_setRunMode(int runMode) { return 0; }
int sc2_setBlocksize(int blocksize) { if (blocksize <= 0) return -1; BlockSize = blocksize; return 0; }
int sc2_setInpCoupling(int chanID, int coupling) { return 0; }
int sc2_setInpRange(int chanID, double RangeVolts) { return 0; }
int sc2_init(void) { return Connected ? 0 : -1; }
int sc2_stop(void) { Running = 0; return 0; }
int sc2_end(void) { Running = 0; return 0; }

/* One-based input numbers, in the order of the streams. */
int sc2_createInpGrp(int numInps, int *InpSeq)
{
    if (numInps < 1 || numInps > 4) return -1;
    for (InputCount = 0; InputCount < numInps; InputCount++)
        Inputs[InputCount] = InpSeq[InputCount] - 1;
    return 0;
}

int sc2_start(void)
{
    if (!Connected || InputCount == 0) return -1;
    Running = 1;
    Delivered = 0;
    StartTime = Now();
    return 0;
}

/* 0 when a block is ready, 1 on error (not running), 2 while the block is still being taken. */
int sc2_polling(void)
{
    if (!Running) return 1;
    return (Now() - StartTime) * Rate >= (double)(Delivered + 1) * BlockSize ? 0 : 2;
}

/* The next block, stream by stream. */
void sc2_readAdcScanData(float *ScanBuf)
{
    for (int s = 0; s < InputCount; s++)
        for (int i = 0; i < BlockSize; i++)
            ScanBuf[s * BlockSize + i] = (float)Value(Inputs[s], Delivered * BlockSize + i);
    Delivered++;
}
