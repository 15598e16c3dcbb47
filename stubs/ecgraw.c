/*
 * Stand-in for the ECG waveform-file reader library (ECGRawx86.dll), which can't be had here.
 * It reads the one format the program asks for (RawFormat.MivoZa): a text file whose first line
 * is the sampling frequency in Hz, followed by one sample value per line.
 */
#include <stdio.h>
#include <stdlib.h>

/*
 * Returns a malloc'd array of the samples whose time (index / frequency) lies from startTime up
 * to endTime, or NULL when the file can't be opened, has no valid frequency or holds no sample.
 */
double *ECGGetWaveformRawData(int format, const char *filePath, double startTime, double endTime,
                              unsigned int *samplingFrequency, unsigned int *dataSize)
{
    FILE *file = fopen(filePath, "r");
    double frequency, value;
    double *data = NULL;
    unsigned int count = 0, capacity = 0;
    long index;

    (void)format;
    if (file == NULL)
        return NULL;
    if (fscanf(file, "%lf", &frequency) != 1 || frequency <= 0) {
        fclose(file);
        return NULL;
    }
    for (index = 0; fscanf(file, "%lf", &value) == 1; index++) {
        double time = index / frequency;
        if (time > endTime)
            break;
        if (time < startTime)
            continue;
        if (count == capacity) {
            capacity = capacity ? capacity * 2 : 1024;
            data = realloc(data, capacity * sizeof(double));
        }
        data[count++] = value;
    }
    fclose(file);
    if (count == 0) {
        free(data);
        return NULL;
    }
    *samplingFrequency = (unsigned int)frequency;
    *dataSize = count;
    return data;
}

void ECGFreeMemory(void *buffer)
{
    free(buffer);
}
