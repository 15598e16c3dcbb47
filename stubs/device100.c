/*
 * Stand-in for the DFS100 device library (device100.wtq). It is not the device and talks to no
 * hardware: it keeps the settings it is given in memory, makes up shock pulses and firmware
 * progress, and writes one line to stderr for each call it receives, with the arguments, so that
 * a run shows what reached the device.
 *
 * DFSStartTest: after a short wait, as if the shock had come, it builds one pulse of the type
 * named by the environment variable DFS100_WAVEFORM (MDP, MUD, MTE, BTE, PBW or RBW; BTE when
 * unset) as raw ADC samples at SAMPLE_RATE, measures its figures from those samples and hands the
 * result to the callback.
 *
 * Waveform memory: the device stores each custom ECG waveform resampled to ECG_STORE_RATE at two
 * bytes a sample in ECG_MEMORY_BYTES, so a 10-second waveform takes 4% and one of more than about
 * 4.4 minutes goes past 100%.
 */
#include <math.h>
#include <pthread.h>
#include <stdbool.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <unistd.h>

#define SAMPLE_RATE 120000
#define VOLT_GAIN 0.5
#define VOLT_OFFSET 0.0
#define RESISTANCE 50.0
#define PULSE_SAMPLES (SAMPLE_RATE * 30 / 1000)
#define PULSE_START (SAMPLE_RATE * 2 / 1000)
#define ECG_STORE_RATE 1000
#define ECG_MEMORY_BYTES (512 * 1024)

/* The layouts the program reads (PelbeNor/DFS100Types.cs), field by field. */
enum { MDP, MUD, MTE, BTE, PBW, RBW };
enum { ISP_ERASE, ISP_WRITE, ISP_VERIFY, ISP_UPDATE, ISP_WAIT_RECONNECT, ISP_COMPLETED };

typedef struct {
    int WaveformType;
    unsigned int size;
    int *data;
    double J;
} TEST_RESULT;

typedef struct {
    double Max, Avg, Min, Tilt, Slope, Time;
} PHASE_RESULT;

typedef struct {
    TEST_RESULT TestResult;
    PHASE_RESULT Phase[2];
    double TDelta;
    double DutyCycle;
    double Frequency;
} TEST_RESULT_PBW; /* TEST_RESULT_BTE (RBW too) ends after TDelta, TEST_RESULT_MTE after Phase[0] */

typedef struct {
    TEST_RESULT TestResult;
    double V1Max, V2Max, T50, T10, Tr;
} TEST_RESULT_MUD;

typedef struct {
    TEST_RESULT TestResult;
    double VMax, T50, T10, Tr;
} TEST_RESULT_MDP;

typedef void (*ConnectedCallback)(int status);
typedef void (*TestResultCallback)(int state, void *testData, bool sessionResult);
typedef void (*FlashUpdateProgressCallback)(int state, unsigned int bytes, unsigned int totalBytes);

static int defaultPattern = 0;
static int nsrBpm = 60;
static double nsrAmplitude = 1.0;
static unsigned int firmwareSize = 0;
static TestResultCallback testResultCb = NULL;

bool DFSInit(ConnectedCallback connectedCb)
{
    fprintf(stderr, "device100: DFSInit()\n");
    connectedCb(1);
    return true;
}

void DFSFree(void)
{
    fprintf(stderr, "device100: DFSFree()\n");
}

bool DFSGetDefaultPattern(int *pattern)
{
    *pattern = defaultPattern;
    fprintf(stderr, "device100: DFSGetDefaultPattern() = %d\n", defaultPattern);
    return true;
}

bool DFSSetDefaultPattern(int pattern)
{
    defaultPattern = pattern;
    fprintf(stderr, "device100: DFSSetDefaultPattern(%d)\n", pattern);
    return true;
}

void DFSSetNSRWaveform(int bpm, double amplitude)
{
    nsrBpm = bpm;
    nsrAmplitude = amplitude;
    fprintf(stderr, "device100: DFSSetNSRWaveform(%d, %.1f)\n", nsrBpm, nsrAmplitude);
}

double DFSGetResistance(void)
{
    fprintf(stderr, "device100: DFSGetResistance() = %.1f\n", RESISTANCE);
    return RESISTANCE;
}

int DFSGetSampleRate(void)
{
    fprintf(stderr, "device100: DFSGetSampleRate() = %d\n", SAMPLE_RATE);
    return SAMPLE_RATE;
}

void DFSGetRawToVoltageCalibrationData(double *gain, double *offset)
{
    *gain = VOLT_GAIN;
    *offset = VOLT_OFFSET;
    fprintf(stderr, "device100: DFSGetRawToVoltageCalibrationData() = %g, %g\n", *gain, *offset);
}

int DFSGetVariableECGWaveformUsagePercent(int listSize, const int *sizes, const int *rates)
{
    long long bytes = 0;
    int i, percent;
    for (i = 0; i < listSize; i++)
        bytes += 2LL * sizes[i] * ECG_STORE_RATE / rates[i];
    percent = (int)((bytes * 100 + ECG_MEMORY_BYTES - 1) / ECG_MEMORY_BYTES);
    fprintf(stderr, "device100: DFSGetVariableECGWaveformUsagePercent(%d) = %d\n", listSize, percent);
    return percent;
}

bool DFSSavePatternRawData(int pattern, double maxValue, double minValue, const double *data,
                           unsigned int size, int sampleRate)
{
    double sum = 0;
    unsigned int i;
    for (i = 0; i < size; i++)
        sum += data[i];
    fprintf(stderr, "device100: DFSSavePatternRawData(pattern=%d, size=%u, rate=%d, min=%g, max=%g) sum=%g\n",
            pattern, size, sampleRate, minValue, maxValue, sum);
    return true;
}

/* The pulse in volts at time t seconds after it starts, 0 outside it. */
static double PulseVoltage(int type, double t)
{
    const double tau = 0.005, ms = 0.001;
    double period = 1.0 / 2500, v;
    switch (type) {
    case MDP: /* critically damped, peak 2500 V at 2.5 ms */
        return t < 20 * ms ? 2500 * (t / (2.5 * ms)) * exp(1 - t / (2.5 * ms)) : 0;
    case MUD: /* damped sine with a reverse swing */
        return t < 12 * ms ? 2800 * exp(-t / (3 * ms)) * sin(M_PI * t / (6 * ms)) : 0;
    case MTE:
        return t < 8 * ms ? 1800 * exp(-t / tau) : 0;
    case RBW: /* near-constant first phase, exponential second phase */
        if (t < 10 * ms)
            return 600 * (1 - 20 * t);
        t -= 10.2 * ms;
        return t >= 0 && t < 5 * ms ? -400 * exp(-t / tau) : 0;
    case PBW: /* BTE chopped at 2500 Hz with a 50% duty cycle */
        v = PulseVoltage(BTE, t);
        return fmod(t, period) < period / 2 ? v : 0;
    default: /* BTE: 6 ms phase, 0.4 ms gap, 4 ms reversed phase */
        if (t < 6 * ms)
            return 1500 * exp(-t / tau);
        t -= 6.4 * ms;
        return t >= 0 && t < 4 * ms ? -1500 * exp(-6 * ms / tau) * exp(-t / tau) : 0;
    }
}

/* Measures the phase made of the samples of the given sign above the threshold. */
static void MeasurePhase(const double *v, int sign, double threshold, PHASE_RESULT *phase,
                         int *first, int *last, int *onCount)
{
    double sum = 0, start, end;
    int i;
    *first = -1;
    *onCount = 0;
    phase->Max = 0;
    phase->Min = 1e9;
    for (i = 0; i < PULSE_SAMPLES; i++) {
        double m = sign * v[i];
        if (m <= threshold)
            continue;
        if (*first < 0)
            *first = i;
        *last = i;
        ++*onCount;
        sum += m;
        phase->Max = fmax(phase->Max, m);
        phase->Min = fmin(phase->Min, m);
    }
    if (*first < 0) {
        memset(phase, 0, sizeof(*phase));
        *last = -1;
        return;
    }
    start = sign * v[*first];
    end = sign * v[*last];
    phase->Avg = sum / *onCount;
    phase->Tilt = (start - end) / start;
    phase->Time = (double)(*last - *first + 1) / SAMPLE_RATE;
    phase->Slope = (end - start) / (phase->Time * 1000);
}

/* Fills the peak and the times spent above half and a tenth of it, and the 10-90% rise time. */
static void MeasurePeak(const double *v, double *peak, double *t50, double *t10, double *tr)
{
    int i, n50 = 0, n10 = 0, rise10 = -1, rise90 = -1;
    *peak = 0;
    for (i = 0; i < PULSE_SAMPLES; i++)
        *peak = fmax(*peak, v[i]);
    for (i = 0; i < PULSE_SAMPLES; i++) {
        n50 += v[i] >= 0.5 * *peak;
        n10 += v[i] >= 0.1 * *peak;
        if (rise10 < 0 && v[i] >= 0.1 * *peak)
            rise10 = i;
        if (rise90 < 0 && v[i] >= 0.9 * *peak)
            rise90 = i;
    }
    *t50 = (double)n50 / SAMPLE_RATE;
    *t10 = (double)n10 / SAMPLE_RATE;
    *tr = (double)(rise90 - rise10) / SAMPLE_RATE;
}

static int WaveformFromEnvironment(void)
{
    static const char *names[] = { "MDP", "MUD", "MTE", "BTE", "PBW", "RBW" };
    const char *name = getenv("DFS100_WAVEFORM");
    int i;
    for (i = 0; name != NULL && i < 6; i++)
        if (strcmp(name, names[i]) == 0)
            return i;
    return BTE;
}

static void *TestThread(void *arg)
{
    int type = WaveformFromEnvironment(), i, first1, last1, on1, first2, last2, on2, edges = 0;
    double v[PULSE_SAMPLES], peak = 0, energy = 0;
    int *adc = malloc(PULSE_SAMPLES * sizeof(int));
    TEST_RESULT_PBW phases;
    TEST_RESULT_MUD mud;
    TEST_RESULT_MDP mdp;
    TEST_RESULT *header;

    (void)arg;
    usleep(500000);
    for (i = 0; i < PULSE_SAMPLES; i++) {
        double volts = i < PULSE_START ? 0 : PulseVoltage(type, (double)(i - PULSE_START) / SAMPLE_RATE);
        adc[i] = (int)lround((volts - VOLT_OFFSET) / VOLT_GAIN);
        v[i] = VOLT_GAIN * adc[i] + VOLT_OFFSET;
        peak = fmax(peak, fabs(v[i]));
        energy += v[i] * v[i] / RESISTANCE / SAMPLE_RATE;
    }

    memset(&phases, 0, sizeof(phases));
    MeasurePhase(v, 1, peak * 0.02, &phases.Phase[0], &first1, &last1, &on1);
    MeasurePhase(v, -1, peak * 0.02, &phases.Phase[1], &first2, &last2, &on2);
    phases.TDelta = first2 < 0 ? 0 : (double)(first2 - last1 - 1) / SAMPLE_RATE;
    for (i = first1; i <= last1; i++)
        edges += v[i] > peak * 0.02 && (i == first1 || v[i - 1] <= peak * 0.02);
    phases.DutyCycle = 100.0 * on1 / (last1 - first1 + 1);
    phases.Frequency = edges / phases.Phase[0].Time;

    memset(&mud, 0, sizeof(mud));
    MeasurePeak(v, &mud.V1Max, &mud.T50, &mud.T10, &mud.Tr);
    mud.V2Max = phases.Phase[1].Max;
    memset(&mdp, 0, sizeof(mdp));
    MeasurePeak(v, &mdp.VMax, &mdp.T50, &mdp.T10, &mdp.Tr);

    header = type == MUD ? &mud.TestResult : type == MDP ? &mdp.TestResult : &phases.TestResult;
    header->WaveformType = type;
    header->size = PULSE_SAMPLES;
    header->data = adc;
    header->J = energy;
    fprintf(stderr, "device100: test result type=%d size=%d J=%.2f\n", type, PULSE_SAMPLES, energy);
    testResultCb(0, header, true);
    free(adc);
    return NULL;
}

bool DFSStartTest(int patternNumber, int millisecondsTimeout, TestResultCallback testResultCallback)
{
    pthread_t thread;
    fprintf(stderr, "device100: DFSStartTest(%d, %d)\n", patternNumber, millisecondsTimeout);
    testResultCb = testResultCallback;
    if (pthread_create(&thread, NULL, TestThread, NULL) != 0)
        return false;
    pthread_detach(thread);
    return true;
}

int DFSUpdateFwLoadBinFile(const char *file, int *mainVer, int *subVer)
{
    FILE *f = fopen(file, "rb");
    unsigned char version[2] = { 0, 0 };
    long size;
    fprintf(stderr, "device100: DFSUpdateFwLoadBinFile(%s)\n", file);
    if (f == NULL)
        return 1;
    fseek(f, 0, SEEK_END);
    size = ftell(f);
    rewind(f);
    if (size <= 0 || fread(version, 1, 2, f) == 0) {
        fclose(f);
        return 2;
    }
    fclose(f);
    *mainVer = version[0];
    *subVer = version[1];
    firmwareSize = (unsigned int)size;
    return 0;
}

int DFSUpdateFwBurnBinFile(FlashUpdateProgressCallback cb)
{
    int state, step;
    fprintf(stderr, "device100: DFSUpdateFwBurnBinFile() size=%u\n", firmwareSize);
    for (state = ISP_ERASE; state <= ISP_VERIFY; state++) {
        for (step = 0; step <= 20; step++) {
            cb(state, (unsigned int)((unsigned long long)firmwareSize * step / 20), firmwareSize);
            usleep(50000);
        }
    }
    cb(ISP_COMPLETED, firmwareSize, firmwareSize);
    return 0;
}
